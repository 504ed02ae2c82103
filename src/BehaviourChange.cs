using UnityEngine;

/// <summary>
/// Action icons of the 动作 tab; a picked action's clip is added to the role and played.
/// </summary>
[System.Serializable]
public class BehaviourChange : MonoBehaviour {

	public static Texture[] behaviourIcons;
	public static UnityScript.Lang.Array behaviourIconsLoad;
	public static string[] actions = {"Wave", "Bow", "Clap"};

	/// <summary>
	/// Draws the action icon grid of the role; icon i and clip i are named roleName + actions[i].
	/// Uses GUILayout, so it may only be called from OnGUI.
	/// </summary>
	public static void ReplaceBehaviour(string roleName, string iconFolder, string clipFolder){
		behaviourIconsLoad = new UnityScript.Lang.Array();
		var behaviours = new AnimationClip[actions.Length];
		for(var i=0; i<actions.Length; i ++){
			behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/"+iconFolder+"/"+roleName+actions[i]));
			behaviours[i] = Resources.Load("Animations/behaviours/"+clipFolder+"/"+roleName+actions[i], typeof(AnimationClip)) as AnimationClip;
		}
		behaviourIcons = (Texture[])behaviourIconsLoad.ToBuiltin(typeof(Texture2D));
		// Starts at -1 so that no icon shows as selected; a pick only has effect on the frame of the
		// click.
		var selGridInt = -1;
		GameObject role = GameObject.Find(roleName);

		selGridInt = GUILayout.SelectionGrid (selGridInt, behaviourIcons, behaviourIcons.Length);
		for(var i=0; i<behaviourIcons.Length; i ++){
			if(selGridInt == i){
				role.animation.AddClip(behaviours[i], behaviours[i].name);
				role.animation.Play(behaviours[i].name);
			}
		}
	}

	public static void ReplaceMaleBehaviour(){
		ReplaceBehaviour("boy", "male", "ofMale");
	}

	public static void ReplaceFemaleBehaviour(){
		ReplaceBehaviour("girl", "female", "ofFemale");
	}
}
