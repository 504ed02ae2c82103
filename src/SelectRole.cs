/*
 * Drives the role-selection screen. Start resets shared settings, sets both characters posing and
 * loads the button textures into normal and hover styles. Update ray-casts the first touch; a
 * touch that begins on a character destroys the other one, adds FeatureSet to the chosen root,
 * keeps that root across the load and opens the changeRole scene. OnGUI draws the share, help,
 * about and gallery buttons. Help and about first capture the screen, then a slider moves the
 * capture aside by 50 per GUI call to reveal the panel, and moves it back when the panel's back
 * button sets the target to 0.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class SelectRole : MonoBehaviour {
	
	GameObject boy;
	GameObject girl;
	
	//分享
	public GUIStyle shareStyle;
	Texture2D share;
	Texture2D shareHover;
	
	//帮助
	public GUIStyle helpStyle;
	Texture2D help;
	Texture2D helpHover;
	
	//关于我们
	public GUIStyle aboutUsStyle;
	Texture2D aboutUs;
	Texture2D aboutUsHover;
	
	//back
	public GUIStyle goBackStyle;
	Texture2D goBack;
	Texture2D goBackHover;
	
	//goBackUp
	public GUIStyle goBackUpStyle;
	Texture2D goBackUp;
	Texture2D goBackUpHover;
	
	Texture2D helpContent;
	Texture2D aboutUsContent;	
	public bool showHelpButton = true;
	
	//图库
	Texture2D screenShot;
	Texture2D gallery;
	Texture2D galleryHover;
	public GUIStyle galleryStyle;
	
	public bool showHelp;
	public bool showUs;
	public bool isNull;
	
	public float screenShotPY;
	public int maxMove;
	public float aboutUsScreenShotPY;
	public int aboutUsMaxMove;
	
	//分享
	public AndroidJavaClass jc;
	public AndroidJavaObject jo;
	
	//初始化部分，初始化相关贴图，设置两个角色动画的播放状态为"poser"摆姿
	public virtual void  Start (){
		
		MainMenu.RecoverParameter();
		
		MyGUI.enabled = true;
		
		RenderSettings.ambientLight = MyColor.ambientLight;
		Camera.main.backgroundColor = Color.white;
		
		boy = GameObject.Find("boy");
		girl = GameObject.Find("girl");
		// The girl starts slightly smaller, and choosing her resets her root scale to one before
		// the scene change.
		girl.transform.localScale = new Vector3(0.97f,0.97f,0.97f);
		boy.animation.Play("poser");
		girl.animation.Play("poser");
		
		share = (Texture2D)Resources.Load("GUIimages/icons/common/home/share");
		shareHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/shareHover");
		
		help = (Texture2D)Resources.Load("GUIimages/icons/common/home/help");
		helpHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/helpHover");
		
		aboutUs = (Texture2D)Resources.Load("GUIimages/icons/common/home/aboutUs");
		aboutUsHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/aboutUsHover");
		
		goBack = (Texture2D)Resources.Load("GUIimages/icons/common/home/goBack");
		goBackHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/goBackHover");
		goBackUp = (Texture2D)Resources.Load("GUIimages/icons/common/home/goBackUp");
		goBackUpHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/goBackUpHover");
		
		//图库
		gallery = (Texture2D)Resources.Load("GUIimages/icons/common/home/gallery");
		galleryHover = (Texture2D)Resources.Load("GUIimages/icons/common/home/galleryHover");
		
		helpContent = (Texture2D)Resources.Load("GUIimages/images/help");
		aboutUsContent = (Texture2D)Resources.Load("GUIimages/images/aboutUs");
		
		shareStyle = new GUIStyle();
		helpStyle = new GUIStyle();
		aboutUsStyle = new GUIStyle();
		goBackStyle = new GUIStyle();
		goBackUpStyle = new GUIStyle();
		galleryStyle = new GUIStyle();
		
		shareStyle.normal.background = share;
		shareStyle.hover.background = shareHover;
		shareStyle.active.background = shareHover;
		
		helpStyle.normal.background = help;
		helpStyle.hover.background = helpHover;
		helpStyle.active.background = helpHover;
		
		aboutUsStyle.normal.background = aboutUs;
		aboutUsStyle.hover.background = aboutUsHover;
		aboutUsStyle.active.background = aboutUsHover;
		
		goBackStyle.normal.background = goBack;
		goBackStyle.active.background = goBackHover;
		goBackStyle.hover.background = goBackHover;
		
		goBackUpStyle.normal.background = goBackUp;
		goBackUpStyle.active.background = goBackUpHover;
		goBackUpStyle.hover.background = goBackUpHover;
		
		galleryStyle.normal.background = gallery;
		galleryStyle.hover.background = galleryHover;
		
		// Both sliders start out aiming at a full screen height, so opening a panel moves the
		// capture one screen down for help or one screen up for about.
		maxMove = (int)MyGUI.screenHeight;
		aboutUsMaxMove = (int)MyGUI.screenHeight;
	}//start
	
	//选择角色部分
	public virtual void  Update (){
				
		if ( !Exit.showAlertWin &&
		    	  !showHelp && !showUs && Input.touchCount > 0 )  {
				
				Ray ray = Camera.main.ScreenPointToRay ( Input.GetTouch(0).position );
				RaycastHit hit = new RaycastHit();
				
				if ( Physics.Raycast(ray, out hit) ) {
					// Only the Began phase picks, so a finger that is held or moved selects at
					// most once.
					if ( Input.GetTouch (0).phase == TouchPhase.Began ) {
						// Any collider not named boy takes the else branch, which destroys the
						// boy.
						if ( hit.collider.name == "boy" ) {
								//等到用户选择角色后，通过Destroy删除不要的角色
								Destroy(girl);
								(hit.transform.gameObject.GetComponent(typeof(CharacterController)) as CharacterController).enabled = false;
						} //if
						else {
								Destroy(boy);
								hit.transform.root.gameObject.transform.localScale = Vector3.one;
								(hit.transform.gameObject.GetComponent(typeof(CharacterController)) as CharacterController).enabled = false;
						}//else
						hit.transform.root.position = Vector3.zero;
		 				
						hit.transform.root.gameObject.AddComponent("FeatureSet");
						
						//将更换角色的名字保存起来
						PlayerSet.loadRoleName = hit.transform.root.name;
						DontDestroyOnLoad(hit.transform.root.gameObject);                    //使用DontDestroyOnLoad函数，进入下个场景后，这个物体会一直在
						Application.LoadLevel("changeRole");	
					}//if							
				}//if
		}//if
	}//Update
	
	//使用OnGUI显示
	public virtual void  OnGUI (){
		
		GUI.enabled = MyGUI.enabled;
		MyGUI.ScaleGUI ((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		
		//分享
		if( GUI.Button(new Rect(MyGUI.screenWidth-share.width-20, 20, share.width, share.height), "", shareStyle) ) {				
			// Calls Share on the current Android activity, got through UnityPlayer's static
			// currentActivity field, and passes the message text.
			jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call("Share","这应用真心不错，伙伴们快来下载吧！\n http://www.sample-app.example");
		}			
		
		//帮助
		if ( showHelpButton && !showUs ) {
			if( GUI.Button(new Rect(MyGUI.screenWidth-(help.width+20), MyGUI.screenHeight-(help.height+20), help.width, help.height), "", helpStyle) ) {
				// The capture completes only at the end of the frame, so the help slider draws
				// nothing until screenShot exists.
				StartCoroutine(ScreenCapture());
				showHelp = true;
			}	
		}
		
		//关于我们
		// Hidden, as the help button is, while a panel is open: both panels show the one screenshot.
		if( !showHelp && !showUs && GUI.Button(new Rect(20, MyGUI.screenHeight-(aboutUs.height+20), aboutUs.width, aboutUs.height), "", aboutUsStyle) ) {
			StartCoroutine(ScreenCapture());
			showUs = true;
		}
		
		//打开图库
		//判断是否有存储路径和该路径下是否有图片文件
		if( GUI.Button(new Rect((MyGUI.screenWidth - gallery.width)/2, MyGUI.screenHeight-(gallery.height+20), gallery.width, gallery.height), "", galleryStyle) ) {
			// A missing folder and an empty folder both show the no-snapshots notice for three
			// seconds instead of opening the gallery.
			if ( !System.IO.Directory.Exists ("/sdcard/易容") ) {
				isNull = true;   //图片保存文件夹不存在
				StartCoroutine(WaitAndFalse());
			}			
			else if ( new System.IO.DirectoryInfo("/sdcard/易容").GetFiles().Length == 0 ) {
				isNull = true;   //图片保存文件不存在
				StartCoroutine(WaitAndFalse());
			}
			else {
				// OpenGallery is called on the activity only when the folder holds at least one
				// file.
				jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("OpenGallery");
			}
		}
		
		//显示帮助内容
		if ( showHelp )
			ShowHelpSlider();
		
		//显示关于我们的内容
		if ( showUs )
			ShowUsSlider();
		
		// These settings change the skin's shared Box style on every GUI call, so any other Box
		// drawn with this skin takes the same font size, margin and alignment.
		GUIStyle style = GUI.skin.GetStyle("Box");
        style.fontSize = 24;
        style.margin = new RectOffset(0, 0, 0, 0);
        style.alignment = TextAnchor.MiddleCenter;
        string labelText = "图库中没有保存的快照";		 
        Vector2 size = style.CalcSize(new GUIContent(labelText));
		// The notice is centred horizontally. Its bottom edge sits size.y minus 10 above the
		// gallery button's top, so a label 30 high leaves a gap of 20.
		Rect rect = new Rect((MyGUI.screenWidth - size.x)/2, MyGUI.screenHeight-(gallery.height+size.y*2+10), size.x, size.y);
		if (isNull)
			GUI.Box(rect, labelText);
		
		// Re-enabled so that the exit alert stays clickable even while MyGUI.enabled is false.
		GUI.enabled = true;
		
		Exit.AlertWindow();
	}//OnGUI
	
	
	//保存快照，等渲染完毕后，读取整个屏幕大小的像素，并保存到screenShot上
	public virtual IEnumerator ScreenCapture (){
		// ReadPixels needs the finished frame, so the capture shows the screen as drawn, buttons
		// included.
		yield return new WaitForEndOfFrame();
		//保存时一定要注意，保存的是整个区域内的，可能会和需要保存的区域大小不一致
		int screenShotWidth = Screen.width;
		int screenShotHeight = Screen.height;
		
		// The previous capture is destroyed before a new texture replaces it, so repeated openings
		// don't keep old textures alive.
		if ( screenShot )
			Destroy(screenShot);
		screenShot = new Texture2D (screenShotWidth, screenShotHeight, TextureFormat.RGB24, false);
		screenShot.ReadPixels(new Rect(0, 0, screenShotWidth, screenShotHeight), 0, 0);
		screenShot.Apply();
	}//ScreenCapture
	
	
	//帮助按钮
	public virtual object    ShowHelpSlider (){
		// Until the capture exists, the panel isn't drawn and the help button is still shown.
		if ( !screenShot ) 
			return null;
		// The capture moves at most 50 per call toward maxMove. With a height of 800 it goes from
		// 0 to 800 in 16 calls, and back to 0 in another 16 once goBack sets maxMove to 0.
		screenShotPY = Mathf.MoveTowards(screenShotPY, maxMove, 50);
		
		// The help image sits one screen above the capture, so as the capture slides down, the
		// help image slides in from the top.
		GUI.DrawTexture(new Rect(0, screenShotPY-MyGUI.screenHeight, MyGUI.screenWidth, MyGUI.screenHeight), helpContent);
		GUI.DrawTexture(new Rect(0, screenShotPY, MyGUI.screenWidth, MyGUI.screenHeight), screenShot);	
		
		if ( GUI.Button(new Rect(MyGUI.screenWidth-(goBack.width+20), screenShotPY-(goBack.height+20), goBack.width, goBack.height), "", goBackStyle) )
			maxMove = 0;
				
		showHelpButton = false;
		
		// This is reached when the capture is back at the top. The panel closes, the capture is
		// freed and the target is reset for the next opening.
		if ( screenShotPY == 0 ) {	
			showHelp = false;
			showHelpButton = true;
			
			Destroy(screenShot);
			
			maxMove = (int)MyGUI.screenHeight;
		}
        return null;
	}//ShowHelpSlider
	
	
	//关于我们按钮
	public virtual object    ShowUsSlider (){
		
		if ( !screenShot ) 
			return null;
		
		aboutUsScreenShotPY = Mathf.MoveTowards(aboutUsScreenShotPY, aboutUsMaxMove, 50);
		
		// The about panel slides the other way: the capture moves up and the about image follows
		// from one screen below.
		GUI.DrawTexture(new Rect(0, 0-aboutUsScreenShotPY, MyGUI.screenWidth, MyGUI.screenHeight), screenShot);
		GUI.DrawTexture(new Rect(0, 0-aboutUsScreenShotPY+MyGUI.screenHeight, MyGUI.screenWidth, MyGUI.screenHeight), aboutUsContent);	
		
		if ( GUI.Button(new Rect(20, 0-aboutUsScreenShotPY+MyGUI.screenHeight+20, goBackUp.width, goBackUp.height), "", goBackUpStyle) )
			aboutUsMaxMove = 0;
		
		if ( aboutUsScreenShotPY == 0 ) {	
			showUs = false;
		    Destroy(screenShot);
			aboutUsMaxMove = (int)MyGUI.screenHeight;
		}
		
		return null;
	}//ShowUsSlider
	
	
	/// <summary>
	/// Hides the no-snapshots notice three seconds after the gallery button found nothing. Each
	/// press starts its own timer.
	/// </summary>
	public virtual IEnumerator WaitAndFalse (){
		//等待3秒
		yield return new WaitForSeconds(3);
		isNull = false;
	}
}
