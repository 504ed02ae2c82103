/*
 * Component added by MainMenu for tab 4. Start places the view camera and its target on the loaded
 * role; OnGUI draws a three-tab toolbar in a bottom panel and, for the chosen tab, calls the pose,
 * behaviour or expression replacement code for a male or female role. OnGUI also keeps touchArea
 * matched to the part of the screen where the role is visible, and Update uses it to set
 * ViewRole.isTouchArea from the first touch. The component removes itself once
 * MainMenu.mainMenuInt is no longer 4.
 */
using UnityEngine;

public class Deportment : MonoBehaviour
{
	public Rect touchArea;
	
	private Rect guiGroupRect;
	private int toolbarInt;
	private string[] toolbarStrings = {"姿态","动作","表情"};
	
	private GameObject viewCamera;
	private GameObject viewCameraTarget;
	
	
	void Start()
	{
		viewCamera = GameObject.Find("viewCamera");
		// Vector3 is a struct, so the position is copied, its z is forced to 7.5 while x and y
		// from the head view are kept, and the copy is written back.
		viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;
		Vector3 cameraPosition = viewCamera.transform.position;
		cameraPosition.z=7.5f;
		viewCamera.transform.position = cameraPosition;
		viewCameraTarget = GameObject.Find("viewCameraTarget");
		// The target sits at the CharacterController center of the role object found by
		// PlayerSet.loadRoleName.
		viewCameraTarget.transform.position = ((CharacterController)GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController))).center;
		
		// The resulting body-view camera and target positions are stored in PlayerSet so that
		// other code can read them.
		PlayerSet.viewBodyCameraPosition = viewCamera.transform.position;
		PlayerSet.viewBodyCameraTargetPosition = viewCameraTarget.transform.position;
	}
	
	
	void Update()
	{
		// With no touch, isTouchArea keeps its last value.
		if(Input.touchCount>0)
		{
			Vector2 touchPoint = Input.GetTouch(0).position;
			// Touch positions are in screen pixels with the origin at the bottom left. Because of
			// this, touchArea starts at the bottom panel's height even though the panel is drawn
			// at the bottom in GUI coordinates.
			if(touchArea.Contains(touchPoint))
				ViewRole.isTouchArea=true;
			else
				ViewRole.isTouchArea=false;
		}
		
		// Only this component is destroyed. MainMenu adds a new one when tab 4 is chosen again, so
		// Start runs again.
		if(MainMenu.mainMenuInt!=4) Destroy(this);
	}
	
	void OnGUI()
	{
		GUI.enabled = MyGUI.enabled;
		MyGUI.AppearanceGUIset();
		MyGUI.ScaleGUI((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		//创建菜单
		if(MyGUI.showMenu==true)
		{
			guiGroupRect = new Rect(0, MyGUI.screenHeight-MyGUI.guiGroupHeight,MyGUI.screenWidth,MyGUI.guiGroupHeight);
			// The viewport is normalized from the bottom left. For a screen height of 960, a group
			// height of 300 and a bar height of 60, y is 300/960 = 0.3125 and the height is 1 -
			// 360/960 = 0.625, which leaves room for the panel below and the menu bar above.
			viewCamera.camera.rect = new Rect(0,MyGUI.guiGroupHeight/MyGUI.screenHeight,1,1-(MyGUI.guiGroupHeight+MyGUI.mainMenuBarHeight)/MyGUI.screenHeight);
			//设置按钮字体大小
			GUI.skin.GetStyle("Button").fontSize = 28;
			//开始组
			GUI.BeginGroup(guiGroupRect,MyGUI.appearanceGUI);
			{
			// toolbarInt is a field, so the chosen tab persists across frames and starts at 0.
			toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings,GUILayout.Width(MyGUI.screenWidth),GUILayout.Height(MyGUI.toolbarHeight));
			GUILayout.BeginArea(new Rect(MyGUI.iconsAreaMargin,MyGUI.iconsAreaMargin+MyGUI.toolbarHeight, MyGUI.screenWidth-MyGUI.iconsAreaMargin*2, MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin*2));//开始组内的区域（相对于组开始）
			{
			GUILayout.BeginHorizontal();
			{
			switch(toolbarInt)
			{
			case 0:
				// Only the name "boy" selects the male variant; any other role name takes the
				// female branch.
				if(PlayerSet.loadRoleName=="boy")
				{
					PoserChange.ReplaceMalePoser();
				}
				else
				{
					PoserChange.ReplaceFemalePoser();
				}
				break;
			case 1:
				if(PlayerSet.loadRoleName=="boy")
				{
					BehaviourChange.ReplaceMaleBehaviour();
				}
				else
				{
					GameObject role = GameObject.Find(PlayerSet.loadRoleName);
					// A ShoeState component is attached once to a non-"boy" role before its
					// behaviour replacement runs, and the null check prevents duplicates.
					if(role.GetComponent("ShoeState")==null)
						role.AddComponent("ShoeState");
					BehaviourChange.ReplaceFemaleBehaviour();
				}
				break;
			case 2:
				ExpressionChange.ChangeExpressionStyle();
				break;
			}
			}
			GUILayout.EndHorizontal();
			}
			GUILayout.EndArea();
			}
			GUI.EndGroup();
			// This is the screen-space strip between the bottom panel and the top menu bar, scaled
			// by scaleRateHeight from the GUI's virtual size to real pixels.
			touchArea = new Rect(0,MyGUI.guiGroupHeight*MyGUI.scaleRateHeight,Screen.width,(MyGUI.screenHeight-MyGUI.guiGroupHeight-MyGUI.mainMenuBarHeight)*MyGUI.scaleRateHeight);
		}
		else
		{
			// With the menu hidden, the camera fills the screen and every touch counts as being on
			// the role.
			viewCamera.camera.rect = new Rect(0,0,1,1);
			touchArea = new Rect(0,0,Screen.width,Screen.height);
		}
	}
}
