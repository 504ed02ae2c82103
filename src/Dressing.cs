/*
 * Component added by MainMenu for tab 2. Start resets two RoleAttire shoe weights, places the view
 * camera as Deportment does and loads six toggle icons. OnGUI draws a four-tab toolbar where each
 * tab calls the boy or girl replacement for suit, upper, lower or one-piece garments. Each tab's
 * controls are enabled only if its RoleAttire flag is on, and a tip is shown when that category is
 * off. On tab 3 it also draws a column of three icon buttons that flip the garment flags and
 * derive underclothesOn. Update reports touches, calls GirlFoldArms for the role named "girl"
 * every frame, and destroys the component when the main menu leaves tab 2.
 */
using UnityEngine;

public class Dressing : MonoBehaviour
{
	public Rect touchArea;
	
	private Rect guiGroupRect;
	private int toolbarInt;
	private string[] toolbarStrings = {"套装","上装","下装","长装"};
	
	private GameObject viewCamera;
	private GameObject viewCameraTarget;
	
	public Texture showUpperGarment;
	public Texture hideUpperGarment;
	public Texture showLowerGarment;
	public Texture hideLowerGarment;
	public Texture showOnePiece;
	public Texture hideOnePiece;
	

	void Start()
	{
		// These run each time the component is created, which happens whenever tab 2 is entered
		// without an existing Dressing component: toFlattieWeight becomes 0 and toHighheelWeight
		// becomes 0.8.
		RoleAttire.toFlattieWeight = 0;
		RoleAttire.toHighheelWeight = 0.8f;
		
		viewCamera = GameObject.Find("viewCamera");
		viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;
		Vector3 cameraPosition = viewCamera.transform.position;
		cameraPosition.z=7.5f;
		viewCamera.transform.position = cameraPosition;
		viewCameraTarget = GameObject.Find("viewCameraTarget");
		viewCameraTarget.transform.position = ((CharacterController)GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController))).center;
		PlayerSet.viewBodyCameraPosition = viewCamera.transform.position;
		PlayerSet.viewBodyCameraTargetPosition = viewCameraTarget.transform.position;
		
		// The icons are loaded by path from a Resources folder into the public fields. Any texture
		// assigned in the inspector is replaced here.
		showUpperGarment = Resources.Load("GUIimages/icons/common/attire/showUpperGarment") as Texture;
		hideUpperGarment = Resources.Load("GUIimages/icons/common/attire/hideUpperGarment") as Texture;
		showLowerGarment = Resources.Load("GUIimages/icons/common/attire/showLowerGarment") as Texture;
		hideLowerGarment = Resources.Load("GUIimages/icons/common/attire/hideLowerGarment") as Texture;
		showOnePiece = Resources.Load("GUIimages/icons/common/attire/showOnePiece") as Texture;
		hideOnePiece = Resources.Load("GUIimages/icons/common/attire/hideOnePiece") as Texture;
	}
	
	
	void Update()
	{
		if(Input.touchCount>0)
		{
			Vector2 touchPoint = Input.GetTouch(0).position;
			if(touchArea.Contains(touchPoint))
				ViewRole.isTouchArea=true;
			else
				ViewRole.isTouchArea=false;
		}
		
		if(PlayerSet.loadRoleName=="girl")
		{
			// The object is looked up by the fixed name "girl" on every frame while that role is
			// loaded.
			GirlFoldArms.FoldArms(GameObject.Find("girl"));
		}
		// Only this component is destroyed; MainMenu adds a fresh one when tab 2 is chosen again.
		if(MainMenu.mainMenuInt!=2) Destroy(this);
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
			viewCamera.camera.rect = new Rect(0,MyGUI.guiGroupHeight/MyGUI.screenHeight,1,1-(MyGUI.guiGroupHeight+MyGUI.mainMenuBarHeight)/MyGUI.screenHeight);
			// The column is drawn before the group begins, so its coordinates are full-screen GUI
			// coordinates. areaPY is the top edge of the bottom panel; with a width of 640, a
			// height of 960 and a group height of 300, ShowHideGarment places a 64 by 212 area at
			// (556, 428), which is 20 px from the right edge and 20 px above the panel.
			if(toolbarInt==3) ShowHideGarment((int)MyGUI.screenWidth,(int)(MyGUI.screenHeight-MyGUI.guiGroupHeight));
			
			//设置按钮字体大小
			GUI.skin.GetStyle("Button").fontSize = 28;
			//开始组
			GUI.BeginGroup(guiGroupRect,MyGUI.appearanceGUI);
			{
			toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings,GUILayout.Width(MyGUI.screenWidth),GUILayout.Height(MyGUI.toolbarHeight));
			GUILayout.BeginArea(new Rect(MyGUI.iconsAreaMargin,MyGUI.iconsAreaMargin+MyGUI.toolbarHeight, MyGUI.screenWidth-MyGUI.iconsAreaMargin*2, MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin*2));//开始组内的区域（相对于组开始）
			{
			GUILayout.BeginHorizontal();
			{
			switch(toolbarInt)
			{
			case 0:
				// If the global flag is off, the tab stays disabled. Otherwise its buttons are
				// usable only while the category flag is on, and GUI.enabled is set back to true
				// after the replacement call.
				if(MyGUI.enabled==false) GUI.enabled = MyGUI.enabled;
				else GUI.enabled = RoleAttire.suitOn;
				
				if(PlayerSet.loadRoleName=="boy")
				{
					AttireReplace.BoySuit();
				}
				else
				{
					AttireReplace.GirlSuit();
				}
				
				GUI.enabled = true;
				break;
			case 1:
				if(MyGUI.enabled==false) GUI.enabled = MyGUI.enabled;
				else GUI.enabled = RoleAttire.upperGarmentOn;
				
				if(PlayerSet.loadRoleName=="boy")
				{
					AttireReplace.BoyUpperGarment();
				}
				else
				{
					AttireReplace.GirlUpperGarment();
				}
				
				GUI.enabled = true;
				break;
			case 2:
				if(MyGUI.enabled==false) GUI.enabled = MyGUI.enabled;
				else GUI.enabled = RoleAttire.lowerGarmentOn;
				
				if(PlayerSet.loadRoleName=="boy")
				{
					AttireReplace.BoyLowerGarment();
				}
				else
				{
					AttireReplace.GirlLowerGarment();
				}
				
				GUI.enabled = true;
				break;
			case 3:
				if(MyGUI.enabled==false) GUI.enabled = MyGUI.enabled;
				else GUI.enabled = RoleAttire.onePieceOn;
				
				if(PlayerSet.loadRoleName=="boy")
				{
					AttireReplace.BoyOnePiece();
				}
				else
				{
					AttireReplace.GirlOnePiece();
				}
				
				GUI.enabled = true;
				break;
			}
			}
			GUILayout.EndHorizontal();
			
			
			// suitOn is recomputed here, after the suit buttons were drawn with the old value, so
			// a change takes effect on the next GUI pass. It is false only when both the upper and
			// lower garments are off; if just one is off, it stays true and a tip names the one
			// that is off.
			if(toolbarInt==0)
			{
				if(RoleAttire.upperGarmentOn==false && RoleAttire.lowerGarmentOn==false)
				{
					RoleAttire.suitOn = false;
					RoleAttire.FalseTip("上下装已关闭，可在设置中开启该选项");
				}
				else if(RoleAttire.upperGarmentOn==false)
				{
					RoleAttire.suitOn = true;
					RoleAttire.FalseTip("上装已关闭，可在设置中开启该选项");
				}
				else if(RoleAttire.lowerGarmentOn==false)
				{
					RoleAttire.suitOn = true;
					RoleAttire.FalseTip("下装已关闭，可在设置中开启该选项");
				}
				else
					RoleAttire.suitOn = true;
			}
			// The other tabs show a tip only when their own flag is off. Unlike the suit tab, they
			// do not change any flag here.
			if(toolbarInt==1 && RoleAttire.upperGarmentOn==false)
				RoleAttire.FalseTip("上装已关闭，可在设置中开启该选项");
			if(toolbarInt==2 && RoleAttire.lowerGarmentOn==false)
				RoleAttire.FalseTip("下装已关闭，可在设置中开启该选项");
			if(toolbarInt==3 && RoleAttire.onePieceOn==false)
				RoleAttire.FalseTip("长装已关闭，可通过控制钮打开或在设置中开启");
			//结束组内的区域
			GUILayout.EndArea();
			}
			}
			//结束组
			GUI.EndGroup();
			// This is the screen-space strip between the bottom panel and the menu bar, scaled
			// from GUI size to pixels for Update's touch test.
			touchArea = new Rect(0,MyGUI.guiGroupHeight*MyGUI.scaleRateHeight,Screen.width,(MyGUI.screenHeight-MyGUI.guiGroupHeight-MyGUI.mainMenuBarHeight)*MyGUI.scaleRateHeight);
		}
		else
		{
			viewCamera.camera.rect = new Rect(0,0,1,1);
			touchArea = new Rect(0,0,Screen.width,Screen.height);
			// With the menu hidden, 232 stands in for the panel height, so the column spans from
			// screenHeight-464 to screenHeight-252.
			if(toolbarInt==3) ShowHideGarment((int)MyGUI.screenWidth,(int)(MyGUI.screenHeight-232));
		}
	}

	/// <summary>
	/// Draws three stacked toggle buttons inside a fixed area measured back from (areaPX, areaPY).
	/// Each button shows its "hide" icon while its flag is false and its "show" icon while the flag
	/// is true, and a click inverts that flag.
	/// </summary>
	public void ShowHideGarment(int areaPX, int areaPY)
	{
		GUILayout.BeginArea(new Rect(areaPX-84,areaPY-232,64,212));
		{
		if(GUILayout.Button(RoleAttire.upperGarmentOn==false?hideUpperGarment:showUpperGarment,""))
		{
			if(RoleAttire.upperGarmentOn==true) RoleAttire.upperGarmentOn=false; else RoleAttire.upperGarmentOn=true;
		}
		GUILayout.Space(10f);
		if(GUILayout.Button(RoleAttire.lowerGarmentOn==false?hideLowerGarment:showLowerGarment,""))
		{
			if(RoleAttire.lowerGarmentOn==true) RoleAttire.lowerGarmentOn=false; else RoleAttire.lowerGarmentOn=true;
		}
		GUILayout.Space(10f);
		if(GUILayout.Button(RoleAttire.onePieceOn==false?hideOnePiece:showOnePiece,""))
		{
			if(RoleAttire.onePieceOn==true) RoleAttire.onePieceOn=false; else RoleAttire.onePieceOn=true;
		}
		}
		GUILayout.EndArea();
		
		// underclothesOn is derived after the toggles. With underclothesLock false it is always
		// false. With the lock on, it is true when the lower garment is off, unless the one-piece
		// is on, which forces it back to false. It is only recomputed while this method runs, that
		// is, while tab 3 is selected.
		if(RoleAttire.lowerGarmentOn==false && RoleAttire.underclothesLock==true)
			RoleAttire.underclothesOn = true;
		else
			RoleAttire.underclothesOn = false;
		
		if(RoleAttire.onePieceOn==true && RoleAttire.underclothesLock==true)
			RoleAttire.underclothesOn = false;
	}
}
