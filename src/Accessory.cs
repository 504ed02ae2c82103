/*
 * Drives a four-tab toolbar page of the role viewer, whose first tab draws shoe choices. Start
 * moves the existing viewCamera to a whole-body pose and saves that pose into PlayerSet: it keeps
 * the head view's x and y, sets z to 7.5 and aims at the role's CharacterController center. OnGUI
 * draws the bottom panel, narrows the camera viewport to the strip above it and rebuilds
 * touchArea. On the next frame, Update reads that touchArea to tell ViewRole whether the first
 * touch may turn the view. Update removes this component once MainMenu.mainMenuInt is no longer 3.
 */
using UnityEngine;

[System.Serializable]
public class Accessory : MonoBehaviour {
	
	/// <summary>
	/// Screen-pixel rectangle with its origin at the bottom-left, like touch positions; it keeps
	/// its serialized value until the first OnGUI call rebuilds it.
	/// </summary>
	public Rect touchArea;
	
	private Rect guiGroupRect;
	
	
	private int toolbarInt;
	
	private string[] toolbarStrings = new string[] {"鞋子","帽子","眼镜","皮包"};
	
	private GameObject viewCamera;
	private GameObject viewCameraTarget;
	
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public void Start(){
		// Requires a viewCamera object already in the scene, because Find returns null otherwise.
		viewCamera = GameObject.Find("viewCamera");
		
		viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;		
		Vector3 cameraPosition = viewCamera.transform.position;
		// Keeps the head view's x and y but moves back to z 7.5, so (0, 1.6, 1.2) becomes (0, 1.6,
		// 7.5).
		cameraPosition.z = 7.5f;
		viewCamera.transform.position = cameraPosition;
		
		viewCameraTarget = GameObject.Find("viewCameraTarget");
		viewCameraTarget.transform.position = (GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController)) as CharacterController).center;
		
		PlayerSet.viewBodyCameraPosition = viewCamera.transform.position;
		PlayerSet.viewBodyCameraTargetPosition = viewCameraTarget.transform.position;	
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update (){
		// Only the first touch is tested.
		if(Input.touchCount > 0){			//判断触摸区域
			Vector2 touchPosition = Input.GetTouch(0).position;
			
			if(touchArea.Contains(touchPosition))
				ViewRole.isTouchArea = true;
			else
				ViewRole.isTouchArea = false;					
		}
		
		if(PlayerSet.loadRoleName == "girl")
			GirlFoldArms.FoldArms(GameObject.Find ("girl"));
		
		if(MainMenu.mainMenuInt!=3)			//调试
			Destroy(this);
	}

	/// <summary>
	/// Raises the GU event.
	/// </summary>
	public void OnGUI (){	

		GUI.enabled=MyGUI.enabled;

		MyGUI.AppearanceGUIset();		//GUI样式设置

		MyGUI.ScaleGUI((int)MyGUI.screenWidth , (int)MyGUI.screenHeight);
		
		if(MyGUI.showMenu) {	//工具界面
			
			
			
			guiGroupRect = new Rect(0, MyGUI.screenHeight-MyGUI.guiGroupHeight, MyGUI.screenWidth, MyGUI.guiGroupHeight);
			
			// Normalized viewport above the panel. With screenHeight 1000, guiGroupHeight 250 and
			// mainMenuBarHeight 100 it starts at y 0.25 with height 0.65, ending below the menu
			// bar.
			viewCamera.camera.rect = new Rect(0, MyGUI.guiGroupHeight/MyGUI.screenHeight,1,1-(MyGUI.guiGroupHeight+MyGUI.mainMenuBarHeight)/MyGUI.screenHeight);
			
			GUI.skin.GetStyle("Button").fontSize = 28;
			
			GUI.BeginGroup(guiGroupRect, MyGUI.appearanceGUI);
				toolbarInt = GUILayout.Toolbar (toolbarInt, toolbarStrings, GUILayout.Width(MyGUI.screenWidth) , GUILayout.Height(MyGUI.toolbarHeight));	
				
				GUILayout.BeginArea(new Rect(MyGUI.iconsAreaMargin,MyGUI.iconsAreaMargin+MyGUI.toolbarHeight, MyGUI.screenWidth-MyGUI.iconsAreaMargin*2, MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin*2));
				GUILayout.BeginHorizontal();
				
				switch (toolbarInt){
				case 0://sub1
					// While the GUI is locked the controls stay disabled; otherwise the shoe tab
					// is enabled only when shoes are switched on.
					if(!MyGUI.enabled)
						GUI.enabled=MyGUI.enabled;
					else
						GUI.enabled = RoleAttire.shoesOn;
					
					if(PlayerSet.loadRoleName == "boy") {
						AttireReplace.BoyShoes();
					} else {
						GameObject role = GameObject.Find( PlayerSet.loadRoleName );
						
						// Components are added on the first frame and reused on later frames.
						if(!role.GetComponent("ShoeState"))
							role.AddComponent("ShoeState");
						
						if(!role.GetComponent("RightFootAdjust"))
							role.AddComponent("RightFootAdjust");
						
						AttireReplace.GirlShoes();
					}
					
					// Restores the global state so later controls are not greyed out by the shoe
					// setting, yet stay disabled while the GUI is locked.
					GUI.enabled = MyGUI.enabled;
					break;
				case 1://sub2
					
					break;
				case 2://sub3
					
					break;
				}
				
				GUILayout.EndHorizontal();
				
				if(toolbarInt==0 && RoleAttire.shoesOn==false)
					RoleAttire.FalseTip("鞋子已关闭，可在设置中开启该选项");
					
				if(toolbarInt==1 && RoleAttire.hatOn==false)
					RoleAttire.FalseTip("帽子已关闭，可在设置中开启该选项");
					
				if(toolbarInt==2 && RoleAttire.eyeglassOn==false)
					RoleAttire.FalseTip("眼镜已关闭，可在设置中开启该选项");
					
				if(toolbarInt==3 && RoleAttire.bagOn==false)
					RoleAttire.FalseTip("皮包已关闭，可在设置中开启该选项");
				
				GUILayout.EndArea();
				
			GUI.EndGroup();		
			
			// Scaled into screen pixels. With the numbers above it spans 250 to 900 unscaled
			// units, the gap between the panel and the menu bar.
			touchArea = new Rect(0, MyGUI.guiGroupHeight*MyGUI.scaleRateHeight, Screen.width, (MyGUI.screenHeight-MyGUI.guiGroupHeight-MyGUI.mainMenuBarHeight)*MyGUI.scaleRateHeight);	//视角转换区域
		}
		else {
			viewCamera.camera.rect = new Rect(0, 0, 1, 1);
			touchArea = new Rect(0, 0 , Screen.width, Screen.height);	//视角转换区域
		}	
	}
}
