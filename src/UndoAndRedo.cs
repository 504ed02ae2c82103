/*
 * Keeps up to ten undoable snapshots of GameObjects. AddAction clones an object into an inactive
 * copy under undoContainer and stores its transform. UndoAction restores that transform on the
 * copy, activates it and destroys the live object. Earlier actions that pointed at the destroyed
 * object are re-pointed to the restored copy. currentAction always ends as the newest remaining
 * action, or null.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable()]
public class UndoAndRedo : MonoBehaviour {
	//事物集合
	public List<Action> actions = new List<Action>();
	//当前事物
	public Action currentAction;
    /// <summary>
    /// Parent of all the inactive copies; the copies are placed at its origin.
    /// </summary>
    public Transform undoContainer;

    public void AddAction(GameObject obj) {

		//实例化一个动作集合对象
		Action action = new Action(obj);
        // The copy is moved under the container, so its own transform no longer matches the stored
        // values until an undo.
        action.storedObject.transform.parent = undoContainer;
        action.storedObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		//不激活状态
        action.storedObject.SetActive(false);
        // Adding the eleventh action destroys the oldest copy, leaving ten.
        actions.Add(action);
        //如果集合数大于10
        if (actions.Count > 10) {
			//删除第一个
			Destroy(actions[0].storedObject);
            actions.RemoveAt(0);
        }

        currentAction = action;
    }

    public void UndoAction(Action action) {
		//回复到上一个动作
        action.storedObject.transform.position = action.storedPosition;
        // The position is set in world space, while the rotation and scale are set locally,
        // matching how the constructor captured them.
        action.storedObject.transform.localEulerAngles = action.storedRotation;
        action.storedObject.transform.localScale = action.storedScale;

        // The copy takes the live object's place, and any later action on it will clone the copy.
        action.storedObject.SetActive(true);
		
		//销毁原始对象
        if(action.originalObject)
        	Destroy(action.originalObject);
        //删除存储对象
        actions.Remove(action);
		// Earlier actions on the same object now stand for the restored copy, which their undo
		// replaces in turn.
		foreach (Action earlier in actions)
			if (earlier.originalObject == action.originalObject)
				earlier.originalObject = action.storedObject;

		//设置当前动作对象为上一个动作对象如果总体动作集合对象大于0
		if( actions.Count > 0 )
            currentAction = actions[actions.Count-1];
        else	//否则当前的动作设置为空
            currentAction = null;
    }

	//方法回复动作（如点击回复按钮时是由此方法执行的函数撤销动作）
    public void UndoCurrentAction() {

        // Nothing happens once every action has been undone.
        if (currentAction != null)
            UndoAction(currentAction);
    }
   
}

[System.Serializable()]
public class Action {

	//原始对象
    public GameObject originalObject;
    //存储对象
    public GameObject storedObject;

    //存储的：位置，角度，大小
    public Vector3 storedPosition;
    public Vector3 storedRotation;
    public Vector3 storedScale;
	
	//构造方法
    public Action(GameObject o) {
        // Records the transform of o at creation, together with a full copy of it.
        originalObject = o;

		// Instantiate copies the whole object along with its children and components.
		storedObject = (GameObject)Object.Instantiate(originalObject);
        storedObject.name = storedObject.name.Replace("(Clone)",string.Empty);

        storedPosition = originalObject.transform.position;
		storedRotation = originalObject.transform.localEulerAngles;
        storedScale = originalObject.transform.localScale;
    }
}
