/*
 * Runs the face-editing panel of the role viewer. Start unlocks the GUI, picks ten tab labels by
 * role and loads the arrow and scrollbar textures. It then either builds viewCamera with its light
 * and view components or reuses it, aims it at the head and stores head and body poses in
 * PlayerSet. Update turns touches into drags of the tab strip and the icon row, continues a flick
 * as a glide that fades over inertiaDuration, clamps both offsets and sets the arrow flags. OnGUI
 * draws those offsets and the selected tab's tool, and rebuilds the touch rectangles that Update
 * tests on the next frame, so input uses the previous frame's layout.
 */
using UnityEngine;

[System.Serializable]
public class Appearance : MonoBehaviour {
	
	/// <summary>
	/// The touch area.
	/// </summary>
	private Rect touchArea;
	
	/// <summary>
	/// The GU is group rect.
	/// </summary>
	private Rect guiGroupRect;
	
	/// <summary>
	/// The toolbar orizontal slider position.
	/// </summary>
	public int toolbarSliderPX;

	/// <summary>
	/// The toolbar orizontal slide velocity.
	/// </summary>
	private float velocity;

	/// <summary>
	/// The time touch phase ended.
	/// </summary>
	private float timeTouchPhaseEnded;	
	
	/// <summary>
	/// The inertia duration.
	/// </summary>
	private float inertiaDuration = 0.5f; //for tweaking the speed of the inertia
	
	/// <summary>
	/// The last delta position.
	/// </summary>
	private Vector2 lastDeltaPos;
	
	/// <summary>
	/// The touch area of the toolbar.
	/// </summary>
	private Rect toolbarSliderTouchArea;
	
	/// <summary>
	/// The bottom slider touch area.
	/// </summary>
	private Rect bottomSliderTouchArea;
		
	/// <summary>
	/// The arrow left const.
	/// </summary>
	private Texture arrowLeft;
	
	/// <summary>
	/// The arrow left active.
	/// </summary>
	private Texture arrowLeftActive;
	
	/// <summary>
	/// The arrow right const.
	/// </summary>
	private Texture arrowRight;
	
	/// <summary>
	/// The arrow right active.
	/// </summary>
	private Texture arrowRightActive;
	
	/// <summary>
	/// Applied to the shared skin's horizontal scrollbar and thumb styles on every OnGUI call.
	/// </summary>
	private Texture scrollbar;
	private Texture scrollbarThumb;
	
	/// <summary>
	/// The show arrow left.
	/// </summary>
	private bool showArrowLeft;
	
	/// <summary>
	/// The show arrow right.
	/// </summary>
	private bool showArrowRight = true;
	
	/// <summary>
	/// The toolbar int.
	/// </summary>
	private int toolbarInt;
	
	/// <summary>
	/// The toolbar strings.
	/// </summary>
	private string[] toolbarStrings;
	
	
	/// <summary>
	/// Icon-row counterparts of velocity and lastDeltaPos; the delta of the last Moved frame
	/// decides on release whether the row keeps gliding.
	/// </summary>
	private float scrollVelocity;
	private Vector2 scrollLastDeltaPos;
	
	/// <summary>
	/// One offset is shared by the head, hair and eyebrow scroll views, so switching tabs keeps the
	/// row where it was.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero; //滚动条的位置
	
	
	/// <summary>
	/// Set once in Start, and icons are squares of side scrollAreaHeight-15. For example,
	/// guiGroupHeight 250, toolbarHeight 60 and margin 10 give 170 here and 155-pixel icons.
	/// </summary>
	private int scrollAreaHeight;
	
	/// <summary>
	/// Icon count that sizes every scroll view: 4 icons of 155 give 155*4+5*3 = 635 content pixels.
	/// </summary>
	[System.NonSerialized]
	public static int scrollButtonNum; 
	
	private GameObject viewCamera;
	private GameObject viewCameraTarget;
	
	/// <summary>
	/// The active button position.
	/// </summary>
	private int activeButtonPX;
	
	private string activeButtonString;
	
	/// <summary>
	/// The active button style
	/// </summary>
	public GUIStyle activeButtonStyle;
	
	/// <summary>
	/// Vertical position passed to the hair-colour and pupil tools. It is 84 units above the panel
	/// top while the menu shows and 84 above the screen bottom otherwise.
	/// </summary>
	private int hairColorDiscPY;
	
	/// <summary>
	/// Copied from PupilPosition each Update and clamped to [-0.5, 0.5] before OnGUI passes them
	/// back.
	/// </summary>
	private float pupilOffsetX;
	private float pupilOffsetY;
	
	
	/// <summary>
	/// Initializes this instance.
	/// </summary>
	public void Start (){	
		
		// Entering this page releases any lock left on the GUI.
		MyGUI.enabled = true;
		
		RenderSettings.ambientLight = MyColor.ambientLight;
		
		// Matches toolbarStrings[0] and the default activeButtonPX of 0, so the first tab is
		// highlighted before any click.
		activeButtonString = "面孔";
		activeButtonStyle = new GUIStyle();
		
		if(PlayerSet.loadRoleName == "girl") {
			// The two label lists differ only at index 4, which OnGUI case 4 handles per role.
			toolbarStrings = new string[] {"面孔","脸型","发型","眉毛","睫毛","眼睛","瞳孔","鼻子","嘴唇","唇色"};
			PlayerSet.muscleOn = false;
		}
		else		
			toolbarStrings = new string[] {"面孔","脸型","发型","眉毛","胡须","眼睛","瞳孔","鼻子","嘴唇","唇色"};
		
		
		//箭头
		arrowLeft = Resources.Load("GUIimages/icons/common/arrowLeft") as Texture;
		// OnGUI reads the arrow textures' width and height, so these resources must load.
		arrowLeftActive = Resources.Load("GUIimages/icons/common/arrowLeftActive") as Texture;
		
		arrowRight = Resources.Load("GUIimages/icons/common/arrowRight") as Texture;
		arrowRightActive = Resources.Load("GUIimages/icons/common/arrowRightActive") as Texture;

		//滚动条
		scrollbar = Resources.Load("GUIimages/guiSkin/default/skin/horizontalScrollbar") as Texture;
		scrollbarThumb = Resources.Load("GUIimages/guiSkin/default/skin/horizontalScrollbarThumb") as Texture;
				
		//主菜单场景中，头部俯视
		if(GameObject.Find("viewCamera")==false) {
			
			// Reached only when Find gives no viewCamera (Unity's implicit bool conversion), so
			// the camera, target, light and view components are built once and later pages reuse
			// them.
			viewCameraTarget = new GameObject("viewCameraTarget");
			
			viewCamera = new GameObject("viewCamera", new System.Type[]{typeof(Camera)} );
			// Starts from this object's camera settings and then overrides them. Since Update
			// makes this object's own camera cull everything, viewCamera alone draws layer 0 (mask
			// 1), after cameras of lower depth.
			viewCamera.camera.CopyFrom(camera);
			viewCamera.camera.clearFlags = CameraClearFlags.SolidColor;	
			viewCamera.camera.backgroundColor = MyColor.backCameraBgColor;
			viewCamera.camera.cullingMask = 1;						//Pass "1" to observe the related-objects
			viewCamera.camera.depth = 2.0f;							//The depth of camera in the camera array
			
			// The light uses the same mask, so it lights only layer 0 objects.
			viewCamera.AddComponent(typeof(Light));
			viewCamera.light.cullingMask = 1;
			viewCamera.light.type = LightType.Directional;
			viewCamera.light.intensity = 0.3f;
			
			// Index 0 gets a head close-up at z 1.2 aimed at CenterHead. Any other index reuses
			// the stored head pose pushed back to z 7.5 and aims at the role's CharacterController
			// center.
			if(MainMenu.mainMenuInt==0){		//主菜单页面
				
				Vector3 viewCameraPosition = viewCamera.transform.position;
				viewCameraPosition.z = 1.2f;
				viewCamera.transform.position = viewCameraPosition;
				
				viewCameraTarget.transform.position = GameObject.Find("CenterHead").transform.position;
			}
			else{							//调试页面
			
				viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;		
				Vector3 viewCameraPosition = viewCamera.transform.position;
				viewCameraPosition.z = 7.5f;
				viewCamera.transform.position = viewCameraPosition;
				
				viewCameraTarget.transform.position = (GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController)) as CharacterController).center;
				
			}
			
			//setup components
			viewCamera.AddComponent("ViewRole");
			// ViewRole reads its target through this static, set right after the component is
			// added.
			ViewRole.target = viewCameraTarget.transform;
						
			viewCamera.AddComponent("PaintOnMesh");
			viewCamera.AddComponent("SculpOnMesh");
			
			// The body pose copies the head pose with z forced to 7.5, the same z Accessory.Start
			// uses, and targets the role center.
			PlayerSet.viewHeadCameraPosition = viewCamera.transform.position;
			PlayerSet.viewHeadCameraTargetPosition = viewCameraTarget.transform.position;
			
			//身体整体调式时摄像机位置和目标
			PlayerSet.viewBodyCameraPosition = viewCamera.transform.position;
			PlayerSet.viewBodyCameraPosition.z = 7.5f;
			
			PlayerSet.viewBodyCameraTargetPosition = (GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController)) as CharacterController).center;
		}
		else {
			// A reused camera is always put back at the head pose with z 1.2, whatever the menu
			// index.
			viewCamera = GameObject.Find("viewCamera");
			
			viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;		
			Vector3 viewCameraPosition = viewCamera.transform.position;
			viewCameraPosition.z = 1.2f;
			viewCamera.transform.position = viewCameraPosition;
			
			viewCameraTarget = GameObject.Find("viewCameraTarget");
			viewCameraTarget.transform.position = GameObject.Find("CenterHead").transform.position;
		}
		
		scrollAreaHeight = (int)(MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin*2);
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update (){
		
		// Reset every frame so this object's camera renders nothing over viewCamera.
		camera.cullingMask = 0;
			
		// Drags are read only while a finger is down; gliding runs only after every finger lifts.
		if(Input.touchCount > 0){
			Vector2 touchPosition = Input.GetTouch(0).position;
			
			//判断触摸区域
			if(touchArea.Contains(touchPosition))
				ViewRole.isTouchArea = true;
			else
				ViewRole.isTouchArea = false;	
			
			//水平滑动工具栏
			if( toolbarSliderTouchArea.Contains(touchPosition) ) {

				if( Input.GetTouch(0).phase == TouchPhase.Moved ) {
				   	// The strip moves twice the finger's horizontal delta in the same direction,
				   	// so a 10-pixel move right adds 20.
				   	toolbarSliderPX = (int)(toolbarSliderPX + Input.GetTouch(0).deltaPosition.x*2);					
				   	lastDeltaPos = Input.GetTouch(0).deltaPosition;
				}
					
			  	else if( Input.GetTouch(0).phase == TouchPhase.Ended ){
					// Only a last-frame move over 20 pixels counts as a flick. Its speed is half
					// that delta divided by the Ended touch's deltaTime, so 40 pixels over 0.02 s
					// gives 1000 per second.
					if(Mathf.Abs(lastDeltaPos.x) > 20){
						velocity =  (lastDeltaPos.x*0.5f) / Input.GetTouch(0).deltaTime;	// 速度
					}
					else velocity = 0;
					
					// Both sliders share this release time, so releasing on either restarts the
					// other's fade.
					timeTouchPhaseEnded  = Time.time;					
				}					
			}
			
			//水平滑动下方图标区
			if( bottomSliderTouchArea.Contains(touchPosition) ) {
		
				if( Input.GetTouch(0).phase == TouchPhase.Moved ) {
					// Subtracting makes the content follow the finger, the opposite sign from the
					// tab strip.
					scrollPosition.x = scrollPosition.x - Input.GetTouch(0).deltaPosition.x*2;
					scrollLastDeltaPos = Input.GetTouch(0).deltaPosition;
				}
					
			  	else if( Input.GetTouch(0).phase == TouchPhase.Ended ){
					if(Mathf.Abs(scrollLastDeltaPos.x) > 20){
						scrollVelocity =  (scrollLastDeltaPos.x*0.5f) / Input.GetTouch(0).deltaTime;	// 速度
					}
					else scrollVelocity = 0;
					
					timeTouchPhaseEnded  = Time.time;					
				}					
			}
		}		
		else{
			if( velocity != 0 ){
				// Lerp clamps t to [0,1], so speed falls linearly to zero over inertiaDuration.
				// For example, 1000 per second drops to 500 at 0.25 s after release, and each
				// frame moves speed times Time.deltaTime.
				float timeDelta = (Time.time- timeTouchPhaseEnded)/inertiaDuration;
				float finalVelocity = Mathf.Lerp(velocity, 0, timeDelta);
				toolbarSliderPX = (int)(toolbarSliderPX + finalVelocity * Time.deltaTime);
				
				// Velocity is reset once the glide has eased to 0, 0.5 s after release.
				if(timeDelta >= 1)
					velocity=0;
			}
			
			if( scrollVelocity != 0 ){
				float timeDelta = (Time.time-timeTouchPhaseEnded)/inertiaDuration;
				float finalVelocity = Mathf.Lerp(scrollVelocity, 0, timeDelta);
				// Glides the way the drag moved it: the offset falls as the finger moves right.
				scrollPosition.x = scrollPosition.x - finalVelocity * Time.deltaTime;
				
				if(timeDelta >= 1)
					scrollVelocity=0;
			}
		}	
			
		//滑动区域边界
		toolbarSliderPX = (int)Mathf.Clamp( toolbarSliderPX , -MyGUI.screenWidth, 0);	
		// The upper bound equals the scroll content width used in OnGUI, while the tab strip is
		// held between -screenWidth and 0.
		scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, (scrollAreaHeight-15)*scrollButtonNum+5*(scrollButtonNum-1)); 
		
		pupilOffsetX = PupilPosition.offsetH;
		pupilOffsetX = Mathf.Clamp(pupilOffsetX, -0.5f, 0.5f);
		
		pupilOffsetY = PupilPosition.offsetV;
		pupilOffsetY = Mathf.Clamp(pupilOffsetY, -0.5f, 0.5f);
		
		//箭头状态
		if(toolbarSliderPX<0)
			showArrowRight = true;
		else
			showArrowRight = false;		
		
		// The right arrow turns active whenever the strip is shifted left, and the left arrow goes
		// inactive only when the clamp pins the strip at -screenWidth.
		if(toolbarSliderPX==-MyGUI.screenWidth)
			showArrowLeft = false;
		else
			showArrowLeft = true;	
		
		
		//for debugging
		if(MainMenu.mainMenuInt!=0)
			Destroy(this);
	}

	/// <summary>
	/// Raises the GU event.
	/// </summary>
	public object OnGUI (){
		
		// Reapplied each call so a lock set elsewhere greys out every control drawn below.
		GUI.enabled=MyGUI.enabled;

		MyGUI.AppearanceGUIset();
		
		//GUIStyle个性化设置
		GUIStyle activeButtonBG = GUI.skin.GetStyle("Button");
		// The highlight borrows the button skin's hover background, border, padding, font size and
		// alignment, so the selected tab's box sits exactly over its button, with white text.
		activeButtonStyle.normal.background = activeButtonBG.hover.background;
		activeButtonStyle.normal.textColor = Color.white;
		activeButtonStyle.border = activeButtonBG.border;
		activeButtonStyle.padding = activeButtonBG.padding;
		activeButtonStyle.fontSize = activeButtonBG.fontSize;
		activeButtonStyle.alignment = activeButtonBG.alignment;
		
		GUIStyle scrollbarstyle = GUI.skin.GetStyle("HorizontalScrollbar");
		scrollbarstyle.normal.background = scrollbar as Texture2D;
		scrollbarstyle.border = new RectOffset(3,3,3,3);
		scrollbarstyle.fixedHeight = 10;
		
		GUIStyle scrollbarThumbStyle = GUI.skin.GetStyle("HorizontalScrollbarThumb");
		scrollbarThumbStyle.normal.background = scrollbarThumb as Texture2D;
		scrollbarThumbStyle.fixedHeight = 8;

		MyGUI.ScaleGUI((int)MyGUI.screenWidth , (int)MyGUI.screenHeight);	//缩放GUI		
		
		if(MyGUI.showMenu) {
			
			guiGroupRect = new Rect(0, MyGUI.screenHeight-MyGUI.guiGroupHeight, MyGUI.screenWidth, MyGUI.guiGroupHeight);
			
			hairColorDiscPY = (int)(MyGUI.screenHeight-guiGroupRect.height-84);
			
			// Returning before BeginGroup leaves no group or area open.
			if(!viewCamera)
				return null;
			
			// The camera fills the strip between the panel and the menu bar, the same rule
			// Accessory uses.
			viewCamera.camera.rect = new Rect(0, MyGUI.guiGroupHeight/MyGUI.screenHeight,1,1-(MyGUI.guiGroupHeight+MyGUI.mainMenuBarHeight)/MyGUI.screenHeight);
			
			GUI.skin.GetStyle("Button").fontSize = 28;
			
			GUI.BeginGroup(guiGroupRect, MyGUI.appearanceGUI);
				
				//水平滚动工具栏的Button	
				for (int i=0;i<toolbarStrings.Length;i++){
					// Five tabs fit across the screen. At screenWidth 720 each tab is 140 wide
					// with a 145 step, so ten tabs span 1445 and the clamp at -720 brings the last
					// tab to 585..725.
					float buttonWidth = (MyGUI.screenWidth-20)/5;
					float buttonRelativeSpacing = buttonWidth+5;
					
					if (GUI.Button(new Rect(toolbarSliderPX + buttonRelativeSpacing*i, 0, buttonWidth , MyGUI.toolbarHeight), toolbarStrings[i])){
						toolbarInt = i;
						// Stores the unshifted offset so the highlight box slides along with the
						// strip.
						activeButtonPX = (int)(buttonRelativeSpacing*i);
						activeButtonString = toolbarStrings[i];
					}					
				}
				
				//刷新选中Button状态
				GUI.Box(new Rect(toolbarSliderPX+activeButtonPX,0,(MyGUI.screenWidth-20)/5,MyGUI.toolbarHeight),activeButtonString,activeButtonStyle);
				
				
			
				GUILayout.Space(MyGUI.toolbarHeight);
				GUILayout.BeginArea(new Rect(MyGUI.iconsAreaMargin,MyGUI.iconsAreaMargin+MyGUI.toolbarHeight, MyGUI.screenWidth-MyGUI.iconsAreaMargin*2, MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin*2));
				
				// These shared Button settings apply to every button laid out below, including the
				// icons the helpers draw.
				GUI.skin.GetStyle("Button").stretchHeight = true;
				GUI.skin.GetStyle("Button").margin = new RectOffset(5,0,5,0);			

				//icon按钮样式
				GUILayout.BeginHorizontal();
				
				//调整区
				switch (toolbarInt){
				case 0://sub1, disable hid
					
					int scrollViewWidth = (scrollAreaHeight-15)*scrollButtonNum+5*(scrollButtonNum-1);
					int scrollButtonWidth = scrollAreaHeight-15;
					
					// Content is 20 shorter than the view, so the row scrolls only horizontally.
					scrollPosition = GUI.BeginScrollView (new Rect(0,0,MyGUI.screenWidth-MyGUI.iconsAreaMargin*2,scrollAreaHeight), scrollPosition, new Rect(0,0,scrollViewWidth,scrollButtonWidth-5));	
					
					if(PlayerSet.loadRoleName == "boy")	{
						HeadReplace.MaleHead(scrollButtonWidth);
					} else {
						HeadReplace.FemaleHead(scrollButtonWidth+4);
					}
					
					GUI.EndScrollView();
					break;
				case 1://sub2		//脸型微调				
					FaceStyle.ChangeFaceStyle();
					break;
				case 2://sub3		//发型
					// A locked GUI stays disabled; otherwise the hair toggle decides, and the
					// reset after the scroll view keeps later controls from inheriting it.
					if(!MyGUI.enabled)
						GUI.enabled=MyGUI.enabled;
					else
						GUI.enabled = PlayerSet.hairOn;
					
					int scrollViewWidth2 = (scrollAreaHeight-15)*scrollButtonNum+5*(scrollButtonNum-1);
					int scrollButtonWidth2 = scrollAreaHeight-15;
						
					scrollPosition = GUI.BeginScrollView(new Rect(0,0,MyGUI.screenWidth-MyGUI.iconsAreaMargin*2,scrollAreaHeight), scrollPosition, new Rect(0,0,scrollViewWidth2,scrollButtonWidth2-5));
					
					if(PlayerSet.loadRoleName == "boy")	{
						HairReplace.BoyHair(scrollButtonWidth2);
					}else {
						HairReplace.GirlHair(scrollButtonWidth2);
					}
					
					GUI.EndScrollView();					
					
					GUI.enabled=MyGUI.enabled;	//解除GUI禁用
					break;
				case 3://sub4		//眉毛
					if(!MyGUI.enabled)
						GUI.enabled=MyGUI.enabled;
					else
						GUI.enabled = PlayerSet.eyebrowOn;
					
					int scrollViewWidth3 = (scrollAreaHeight-15)*scrollButtonNum+5*(scrollButtonNum-1);
					int scrollButtonWidth3 = scrollAreaHeight-15;
						
					scrollPosition = GUI.BeginScrollView(new Rect(0,0,MyGUI.screenWidth-MyGUI.iconsAreaMargin*2,scrollAreaHeight), scrollPosition, new Rect(0,0,scrollViewWidth3,scrollButtonWidth3-5));
	
					FeatureSet.SetEyebrow(scrollButtonWidth3);

					GUI.EndScrollView();
					
					GUI.enabled=MyGUI.enabled;	//解除GUI禁用
					break;
				case 4://sub5		//睫毛	//男生改为胡须，女生仍然为睫毛
					if(!MyGUI.enabled)
						GUI.enabled=MyGUI.enabled;
					else
						GUI.enabled = PlayerSet.eyeflashOn;
					
					// The eyelash toggle greys only the girl's control. The boy's mustache tool is
					// drawn after the reset, so eyeflashOn never disables it.
					if(PlayerSet.loadRoleName == "girl")
						FeatureSet.SetEyeflash();
					
					GUI.enabled=MyGUI.enabled;	//解除GUI禁用
					
					if(PlayerSet.loadRoleName == "boy")
						FeatureSet.SetMustache();	
					break;
				case 5://sub1		//眼睛
					EyeStyle.ChangeEyeStyle();
					break;
				case 6://sub2		//眼珠样式					
					if(!MyGUI.enabled)
						GUI.enabled=MyGUI.enabled;
					else
						GUI.enabled = PlayerSet.pupilOn;
					
					FeatureSet.SetPupil();
					
					GUI.enabled=MyGUI.enabled;	//解除GUI禁用
					break;					
				case 7://sub3		//鼻子
					NoseStyle.ChangeNoseStyle();
					break;
				case 8://sub4		//嘴型
					MouthStyle.ChangeMouthStyle();
					break;			
				case 9://sub5		//嘴唇色调
					FeatureSet.SetMouth();
					break;	
				}
				GUILayout.EndHorizontal();
				
				GUI.skin.GetStyle("Box").fontSize = 24;
				GUI.skin.GetStyle("Box").margin = new RectOffset(0,0,0,0); 	//在GUILayout和GUILayout.EndHorizontal()之间的布局样式会被GUILayout之前的同名样式影响，
																			//特别是RectOffset这样的布局类型，在此应该在GUILayout.EndHorizontal()之后设置样式。
				GUI.skin.GetStyle("Box").alignment = TextAnchor.MiddleCenter;
				
				//提示语句
				if(toolbarInt==2 && PlayerSet.hairOn==false)
					PlayerSet.FalseTip("头发已关闭，可在设置中开启该选项");
				
				// Tips appear only for tabs backed by a toggle, and the tab 4 tip is limited to
				// the girl, matching the gating above.
				if(toolbarInt==3 && PlayerSet.eyebrowOn==false)
					PlayerSet.FalseTip("眉毛已关闭，可在设置中开启该选项");
				
				if(toolbarInt==4 && PlayerSet.eyeflashOn==false && PlayerSet.loadRoleName == "girl" )
					PlayerSet.FalseTip("睫毛已关闭，可在设置中开启该选项");
				
				if(toolbarInt==6 && PlayerSet.pupilOn==false)
					PlayerSet.FalseTip("瞳孔已关闭，可在设置中开启该选项");
					
				GUILayout.EndArea();			
			
			GUI.EndGroup();	

			//水平表示标示
			GUI.DrawTexture(new Rect(5, guiGroupRect.y+(MyGUI.toolbarHeight-arrowLeft.height)/2, arrowLeft.width,arrowLeft.height),
				showArrowLeft==false?arrowLeft:arrowLeftActive);	
				
			// Drawn outside the group in screen coordinates and centred in the tab row, so a
			// 30-pixel arrow in a 60-pixel row sits 15 below the panel top.
			GUI.DrawTexture(new Rect(MyGUI.screenWidth-arrowRight.width-5, guiGroupRect.y+(MyGUI.toolbarHeight-arrowRight.height)/2, arrowRight.width,arrowRight.height),
				showArrowRight==false?arrowRight:arrowRightActive);

			// Touch rectangles use touch coordinates (origin bottom-left) scaled by
			// scaleRateHeight. The view area starts above the panel, the strip area is the panel's
			// top toolbarHeight band, and the icon area runs from the screen bottom to the margin
			// under the tabs.
			touchArea = new Rect(0, MyGUI.guiGroupHeight*MyGUI.scaleRateHeight, Screen.width, (MyGUI.screenHeight-MyGUI.guiGroupHeight-MyGUI.mainMenuBarHeight)*MyGUI.scaleRateHeight);	//视角转换区域
			toolbarSliderTouchArea = new Rect(0, (MyGUI.guiGroupHeight-MyGUI.toolbarHeight)*MyGUI.scaleRateHeight, MyGUI.screenWidth, MyGUI.toolbarHeight*MyGUI.scaleRateHeight);	//水平滑动工具栏触摸区
			bottomSliderTouchArea = new Rect(0, 0, MyGUI.screenWidth, (MyGUI.guiGroupHeight-MyGUI.toolbarHeight-MyGUI.iconsAreaMargin)*MyGUI.scaleRateHeight);					//水平滑动下部图标区
		}
		else {
			// With the menu hidden, both the camera and the view-turning area cover the whole
			// screen.
			viewCamera.camera.rect = new Rect(0, 0, 1, 1);
			touchArea = new Rect(0, 0 , Screen.width, Screen.height);	//视角转换区域
			hairColorDiscPY = (int)(MyGUI.screenHeight-84);
			
		}	
		
		//截取快照时，隐藏调整头发颜色和眼珠位置界面
		if(!MyGUI.isSnapshot){
			//调整头发颜色
			if(toolbarInt==2)
				HairColor.DrawHairColors(hairColorDiscPY);
			
			//眼珠位置微调
			if(toolbarInt==6)
				PupilPosition.PupilPositionAjust(hairColorDiscPY, pupilOffsetX, pupilOffsetY);				
		}
		
		return null;
	}
}
