/*
 * Drives a character body-editing screen: Start points the view camera at the loaded role and
 * loads the icons, Update turns one-finger drags outside the model view into vertical scrolling of
 * the slider lists, and OnGUI draws the five tabs, the slider groups at the scrolled offsets and a
 * clothing toggle button. OnGUI rebuilds touchArea each frame, and Update reads it on the next
 * frame, so until the first OnGUI the default zero Rect contains no touch and every drag scrolls.
 * The component destroys itself once the main menu leaves entry 1.
 */
using UnityEngine;

[System.Serializable]
public class Physique : MonoBehaviour {
	
	Rect touchArea;
	
	Rect guiGroupRect;
	int toolbarInt = 0;
	string[] toolbarStrings = new string[] {"肤色", "体形", "腰背", "塑身", "纹身"};
	
	GameObject viewCamera;
	GameObject viewCameraTarget;
	Texture2D arrowRight;
	Texture2D nudeModel;
	Texture2D nudeModelInverse;
	Rect nudeRect;
	[System.NonSerialized]
	public static bool isNude = false;
	
	public GUIStyle sliderNamesStyle;
	float scrollVelocity = 0.0f;
	float timeTouchPhaseEnded = 0.0f;
	float inertiaDuration = 0.5f;
	Vector2 lastDeltaPos;
	
	/// <summary>
	/// Both offsets start at 28, which is the upper clamp in Update, so each list opens at its top.
	/// </summary>
	public int sliderMovePY = 28;
	public int sliderMovePYtoSpine = 28;
	int arrowMovePY = 0;
	int sliderGroupHeight = 2184;
	
	
	public virtual void Start() {
		viewCamera = GameObject.Find("viewCamera");
		viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;
		Vector3 cameraPosition = viewCamera.transform.position;
		cameraPosition.z = 7.5f;
		viewCamera.transform.position = cameraPosition;
	
		viewCameraTarget = GameObject.Find("viewCameraTarget");
		// The target takes the CharacterController center of the object named by
		// PlayerSet.loadRoleName, so that object must exist when Start runs.
		viewCameraTarget.transform.position = ((CharacterController)GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController))).center;
	
		PlayerSet.viewBodyCameraPosition = viewCamera.transform.position;
		PlayerSet.viewBodyCameraTargetPosition = viewCameraTarget.transform.position;
		sliderNamesStyle = new GUIStyle();
		sliderNamesStyle.fontSize = 24;
	
	
		arrowRight = (Texture2D)Resources.Load("GUIimages/icons/common/arrowRight");
		if (PlayerSet.loadRoleName == "boy") {
			nudeModel = (Texture2D)Resources.Load("GUIimages/icons/common/nudeMale");
			nudeModelInverse = (Texture2D)Resources.Load("GUIimages/icons/common/nudeMaleInverse");
		}
		else {
			nudeModel = (Texture2D)Resources.Load("GUIimages/icons/common/nudeFemale");
			nudeModelInverse = (Texture2D)Resources.Load("GUIimages/icons/common/nudeFemaleInverse");
		}
		
	}
	
	public virtual void Update() {
		if (Input.touchCount > 0) {
			Vector2 pos = Input.GetTouch(0).position;
				if (touchArea.Contains(pos))
					ViewRole.isTouchArea = true;
				else ViewRole.isTouchArea = false;
			
			// A drag that starts inside the model view sets ViewRole.isTouchArea and leaves the
			// sliders alone.
			if (! ViewRole.isTouchArea)
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				sliderMovePY = (int) (sliderMovePY - Input.GetTouch(0).deltaPosition.y);
				sliderMovePYtoSpine = (int) (sliderMovePYtoSpine - Input.GetTouch(0).deltaPosition.y);
				
				lastDeltaPos = Input.GetTouch(0).deltaPosition;
			} else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				
				// Only a fast last drag step, over 20 px in one frame, starts inertia. A slow
				// release stops the list.
				if (Mathf.Abs(lastDeltaPos.y) > 20)
					scrollVelocity = lastDeltaPos.y * 0.5f / Input.GetTouch(0).deltaTime;
				else scrollVelocity = 0;
				
				 timeTouchPhaseEnded = Time.time;
			}
		}
		else if (scrollVelocity != 0) {
			float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
			float frameVelocity = Mathf.Lerp(scrollVelocity, 0.0f, t);
			sliderMovePY = (int) (sliderMovePY - frameVelocity * Time.deltaTime);
			if (t >= 1) scrollVelocity = 0;
		}
		
		sliderMovePY = Mathf.Clamp(sliderMovePY, -2052, 28);
			
		// This maps the scroll range onto the arrow beside the name list. At the bottom clamp of
		// -2052, (28 + 2052) / 3.714 truncates to 560, and at the top clamp of 28 it is 0.
		arrowMovePY = (int) ((28 - sliderMovePY) / 3.714f);
		sliderMovePYtoSpine = Mathf.Clamp(sliderMovePYtoSpine, -75, 28);
		
		if(RoleAttire.underclothesOn) isNude = true;
		else isNude = false;
		
		// Runs every frame while a girl role is loaded.
		if (PlayerSet.loadRoleName == "girl") 
   			GirlFoldArms.FoldArms(GameObject.Find("girl"));
		if (MainMenu.mainMenuInt != 1) Destroy(this);
	}
	
	public virtual void OnGUI () {
		GUI.enabled = MyGUI.enabled;
		MyGUI.AppearanceGUIset();
		MyGUI.ScaleGUI((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		
		if (MyGUI.showMenu) {
			nudeRect = new Rect(MyGUI.screenWidth - 84, 120, 64,  nudeModel.height);
		
			guiGroupRect = new Rect(0, MyGUI.screenHeight - MyGUI.guiGroupHeight, MyGUI.screenWidth, MyGUI.guiGroupHeight);
			// Viewport values are fractions measured from the bottom, so the camera fills the band
			// between the bottom panel and the menu bar. Example: a screenHeight of 1000, a panel
			// of 400 and a bar of 100 give y 0.4 and height 0.5.
			viewCamera.camera.rect = new Rect(0,  MyGUI.guiGroupHeight / MyGUI.screenHeight, 1, 1-  (MyGUI.guiGroupHeight + MyGUI.mainMenuBarHeight) / MyGUI.screenHeight);
			GUI.skin.GetStyle ("Button").fontSize = 28;	
	
			GUI.BeginGroup (guiGroupRect, MyGUI.appearanceGUI);
			
			toolbarInt = GUILayout.Toolbar (toolbarInt, toolbarStrings, GUILayout.Width(MyGUI.screenWidth), GUILayout.Height(MyGUI.toolbarHeight));
	

			
			GUILayout.BeginArea (new Rect(MyGUI.iconsAreaMargin, MyGUI.iconsAreaMargin + MyGUI.toolbarHeight,
							MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2, MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin * 2 ));
			
			switch (toolbarInt) {
			case 0:
				AttireReplace.SkinTone();
				break;
			case 1:
				if (PlayerSet.loadRoleName == "boy") PhysiqueStyle.displayBoys();
				else PhysiqueStyle.displayGirls();
				PhysiqueStyle.ChangePhysiqueStyle();
				break;
			case 2:
				MyGUISkin.SetGUISkin();
				GUI.BeginGroup(new Rect(0, sliderMovePYtoSpine,  MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2, 168));
				SpineAjust.SpineWaistSlider();
				GUI.EndGroup();
				break;
			case 3:
				MyGUISkin.SetGUISkin();
				GUI.BeginGroup(new Rect(0, sliderMovePY, MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2, sliderGroupHeight));
				PhysiqueAjust.PhysiqueParameterSet();
				GUI.EndGroup();
				break;
			case 4:
				// Tattoo controls stay disabled when the GUI is locked or tattoos are switched
				// off. GUI.enabled is then restored to the lock for the other controls.
				if (! MyGUI.enabled) GUI.enabled = MyGUI.enabled;
				else GUI.enabled = PlayerSet.tattooOn;
				FeatureSet.SetTattoo();
				GUI.enabled = MyGUI.enabled;
				break;
			}
				
			if (toolbarInt == 4 && ! PlayerSet.tattooOn)
				PlayerSet.FalseTip("纹身已关闭，可在设置中开启该选项");
			
			GUILayout.EndArea ();
	
			GUI.EndGroup ();
			// Touch positions are in real pixels with a bottom-left origin, so the GUI sizes are
			// scaled by scaleRateHeight, and the rect starts just above the panel to match the
			// camera viewport.
			touchArea = new Rect(0, MyGUI.guiGroupHeight * MyGUI.scaleRateHeight, Screen.width,
					(MyGUI.screenHeight - MyGUI.guiGroupHeight - MyGUI.mainMenuBarHeight) * MyGUI.scaleRateHeight);
		} else {
			nudeRect = new Rect(MyGUI.screenWidth - 84, 100, 64,  nudeModel.height);
			viewCamera.camera.rect = new Rect(0, 0, 1, 1);
			touchArea = new Rect(0, 0, Screen.width, Screen.height);
		}
		if(! MyGUI.isSnapshot)
			if(GUI.Button(nudeRect, (!isNude) ? nudeModel : nudeModelInverse, string.Empty))
				if (isNude) {
					RoleAttire.upperGarmentOn = true;
					RoleAttire.lowerGarmentOn = true;
					RoleAttire.onePieceOn = false;
					RoleAttire.bagOn = false;
					RoleAttire.underclothesOn = false;
					isNude = false;
				} else {
					RoleAttire.upperGarmentOn = false;
					RoleAttire.lowerGarmentOn = false;
					RoleAttire.onePieceOn = false;
					RoleAttire.bagOn = false;
					RoleAttire.underclothesOn = true;
					isNude = true;
				}
		if (MyGUI.showMenu && toolbarInt == 3) {
			// The 21 names are drawn disabled beside the sliders, centred vertically, and the
			// arrow slides down by arrowMovePY as the list scrolls.
			string s = "颈部粗细\n颈部长度\n肩部宽度\n胸围大小\n乳房大小\n乳房高度\n乳房间距\n乳房凸起\n腰围大小\n腰部长度\n臀围大小\n臀部高度\n臀部间距\n臀部凸起\n胳膊粗细\n胳膊长度\n腿部粗细\n腿部长度\n头部大小\n手部大小\n脚部大小";
			
			Vector2 sliderNameAreaSize = sliderNamesStyle.CalcSize(new GUIContent(s));
			GUI.enabled = false;
			GUI.Label( new Rect(MyGUI.screenWidth - sliderNameAreaSize.x - 20, (MyGUI.screenHeight - sliderNameAreaSize.y) / 2, sliderNameAreaSize.x, sliderNameAreaSize.y),
					s, sliderNamesStyle );
			GUI.DrawTexture( new Rect(MyGUI.screenWidth - sliderNameAreaSize.x - arrowRight.width - 25, (MyGUI.screenHeight - sliderNameAreaSize.y) / 2 + arrowMovePY,
						arrowRight.width, arrowRight.height), arrowRight);
		}
	}
	
	public virtual void Main () {	
	}
}
