/*
 * Lets the user paint a texture onto a character's mesh and adjust brush and sculpt settings
 * through an on-screen window. Start loads icons and skins, snapshots the settings into static
 * history fields, and adds disabled mesh colliders to the "head" and "body" objects. OnGUI
 * recomputes paintMaskArea each frame, and Update uses it to decide whether the pointer is over
 * the paintable region. While the left button is held there, Update raycasts into the scene and
 * paints at the hit's texture coordinate. DoMyWindow edits the settings, then either commits them
 * to history (Right) or rolls them back from history (Close).
 */
using System;
using UnityEngine;

/*
绘图
*/
[Serializable]
public class PaintOnMesh : MonoBehaviour
{
	/// <summary>
	/// Index chosen in the settings window's toolbar; it is reset to 0 after Right or Close so the
	/// window reopens on the first tool.
	/// </summary>
	public int toolbarInt = 0;
	private Tools tool = Tools.Brush;
	/// <summary>
	/// Four toolbar icons; DoMyWindow swaps the first two between their on and off textures to mark
	/// the active tool.
	/// </summary>
	private Texture[] toolimgs;
	private Texture2D colorCircle, currentColor;
	private Texture2D brushOption, clear, undo, redo, paintColor, paintColorBg;
	private Color customColor = Color.red;
	/// <summary>
	/// Screen region where painting is allowed, rebuilt in OnGUI from the scaled screen size and
	/// read by Update.
	/// </summary>
	private Rect paintMaskArea;
	public GUISkin paintSkin, defaultGUIskin;
	//Brush's Setting
	private float brushWidth = 30;
	/// <summary>
	/// Range 0.1 to 50, as set by the slider in DoMyWindow.
	/// </summary>
	private float brushHardness = 1;
	/// <summary>
	/// Assigned here but not read by the code shown.
	/// </summary>
	private float brushSpacing = 1;
	//Sculping's Setting
	private bool toggleColliderDeform;
	// Maximum force of each press of mouse
	public float graverWidth = 0.05f;
	/// <summary>
	/// Slider ranges are 0 to 0.2 for graverWidth and 0 to 0.1 for graverHardness.
	/// </summary>
	public float graverHardness = 0.01f;
	// History values
	[NonSerialized]
	public static Color historyColor;
	/// <summary>
	/// Static, so all instances share one set of committed settings that Close restores.
	/// </summary>
	[NonSerialized]
	public static float historyBrushSize;
	[NonSerialized]
	public static float historyBrushHardness;
	[NonSerialized]
	public static float historyGraverSize;
	[NonSerialized]
	public static float historyGraverHardness;
	[NonSerialized]
	public static bool historyToggleColliderDeform;

	// Window Settings
	public bool showWindow = false;
	/// <summary>
	/// Its y position depends on whether the main menu bar is shown; its height is 0 until
	/// DoMyWindow first sets it.
	/// </summary>
	private Rect windowRect;
	private int windowHeight;
	private Texture textureOfOriginal;
	[NonSerialized]
	public static UnityScript.Lang.Array textureOfOriginals;
	// Use this for initialization
	public void  Start ()
	{
		toolimgs = new Texture[4];
		toolimgs[0] = (Texture)Resources.Load ("GUIimages/icons/common/paint/brushOn");
		toolimgs[1] = (Texture)Resources.Load ("GUIimages/icons/common/paint/graverOff");
		toolimgs[2] = (Texture)Resources.Load ("GUIimages/icons/common/paint/right");
		toolimgs[3] = (Texture)Resources.Load ("GUIimages/icons/common/paint/close");
		currentColor = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/currentColor");
		colorCircle = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/colorCircle");
		brushOption = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/brushOption");
		clear = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/clear");
		undo = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/undo");
		redo = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/redo");
		paintColor = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/paintColor");
		paintColorBg = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/paintColorBg");

		paintSkin = (GUISkin)Resources.Load ("GUIskins/paint");
		defaultGUIskin = (GUISkin)Resources.Load ("GUIskins/default");
		//Initialize history values
		historyColor = customColor;
		historyBrushSize = brushWidth;
		historyBrushHardness = brushHardness;
		historyGraverSize = graverWidth;
		historyGraverHardness = graverHardness;
        //Init boyBindPoser
        if (PlayerSet.loadRoleName == "boy")
        {
            GameObject boy = GameObject.Find("boy");

            // A clip is added only for the role named in PlayerSet.loadRoleName, and only to the
            // object found by that same name.
            boy.animation.AddClip((AnimationClip)Resources.Load("Animations/poser/ofMale/boyBindPoser"), "boyBindPoser");
        }
        //Init girlBindPoser
        if (PlayerSet.loadRoleName == "girl")
        {
            GameObject girl = GameObject.Find("girl");

            girl.animation.AddClip((AnimationClip)Resources.Load("Animations/poser/ofFemale/girlBindPoser"), "girlBindPoser");
        }
        //Add Colliders
		AddCollider("head", false);
		AddCollider("body", false);
		textureOfOriginals = new UnityScript.Lang.Array();
	}
	// Update is called once per frame
	public void  Update ()
	{
		if (!paintMaskArea.Contains (Input.mousePosition)) {
			MyGUI.isHitOn = false;
		} 
		else {
			// disable paint when hit on GUI
			if (Input.touchCount > 0) {
				// A touch outside the mask stops painting for this frame even when the mouse
				// position is inside.
				if(!paintMaskArea.Contains(Input.GetTouch (0).position)){
					MyGUI.isHitOn = false;
					return;
				}
			}
			if (Input.GetMouseButton (0)){
				// only when user drags the mouse
				RaycastHit hit = new RaycastHit ();
				// A miss clears MyGUI.isHitOn; a hit sets it, so other code can tell whether the
				// pointer is on the model.
				if (!Physics.Raycast(camera.ScreenPointToRay (Input.mousePosition), out hit)) {
					// when mouse on GUI renturn
					MyGUI.isHitOn = false;
					return;
				} 
				else {
					MyGUI.isHitOn = true;
				}
				// disable renderers without Mesh
				var r = hit.collider.renderer;
				var meshCollider = hit.collider as MeshCollider;
				// RaycastHit.textureCoord is only valid for MeshCollider hits, so other collider
				// types are skipped.
				if (r == null || r.sharedMaterial == null || r.sharedMaterial.mainTexture == null || meshCollider == null)
					return;
				/*
                 * PAINTING
                 * */
				Texture2D tex = null;
				// On the first stroke on an object, its texture is saved to the originals list and
				// replaced by a clone named "textureToPaint". Later strokes find that name and
				// draw on the same clone, so the shared asset texture stays untouched.
				if (r.material.mainTexture.name != "textureToPaint") {
					//store the original texture
					textureOfOriginal = (Texture)Instantiate (r.material.mainTexture);
					textureOfOriginal.name = hit.transform.gameObject.name;
					textureOfOriginals.Push(textureOfOriginal);
					// clone a texture from scread then assign to paintTexture.mainTexture
					tex = (Texture2D)Instantiate (r.material.mainTexture);
					tex.name = "textureToPaint";
					r.material.mainTexture = tex;
				}
				else
					tex = (Texture2D)r.material.mainTexture;
				Vector2 pixelUV = hit.textureCoord;
				// Converts UV to pixels, e.g. UV (0.5, 0.25) on a 512x256 texture gives pixel
				// (256, 64).
				pixelUV.x *= tex.width;
				pixelUV.y *= tex.height;
				//Sole brush Size can be set by change value here
				//可以更改paint中的值，设定画笔大小
				if (!showWindow && ViewRole.isPaint) {
					// The hit object is recorded with PaintActions before the stroke is drawn;
					// Apply then uploads the changed pixels so they appear on screen.
					PaintActions.AddAction (hit.transform.gameObject);
					Drawing.Paint (pixelUV, brushWidth, customColor, brushHardness, tex);
					tex.Apply ();
				}
			}
		}
	}
	
	public void OnGUI ()
	{
		GUI.skin = paintSkin;
		MyGUI.ScaleGUI ((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		// With the main menu shown, the window sits just below the menu bar instead of at the top
		// of the screen.
		if (MyGUI.showMenu)
			windowRect = new Rect (0, MyGUI.mainMenuBarHeight, MyGUI.screenWidth, windowHeight);
		else {
			windowRect = new Rect (0, 0, MyGUI.screenWidth, windowHeight);
		}
		if (!MyGUI.isSnapshot) {	
			if (showWindow)
				windowRect = GUI.Window (0, windowRect, DoMyWindow, string.Empty);
			Rect screenRect = new Rect ();
			if (MyGUI.showMenu) {
				screenRect = new Rect (20, MyGUI.mainMenuBarHeight + brushOption.height * 2 + 40, brushOption.width + 1, brushOption.height * 5 + 50);
				// The mask leaves 105 units on each side, so its width is screenWidth minus 210
				// before scaling. Its height subtracts the menu bar height here and 15 in the
				// other branch.
				paintMaskArea = new Rect (105 * MyGUI.scaleRateWidth, MyGUI.guiGroupHeight * MyGUI.scaleRateHeight, (MyGUI.screenWidth - 210) * MyGUI.scaleRateWidth, (MyGUI.screenHeight - MyGUI.guiGroupHeight - MyGUI.mainMenuBarHeight) * MyGUI.scaleRateHeight);
			} else {
				screenRect = new Rect (20, brushOption.height * 3 + 60, brushOption.width + 1, brushOption.height * 5 + 50);
				paintMaskArea = new Rect (105 * MyGUI.scaleRateWidth, MyGUI.guiGroupHeight * MyGUI.scaleRateHeight, (MyGUI.screenWidth - 210) * MyGUI.scaleRateWidth, (MyGUI.screenHeight - MyGUI.guiGroupHeight - 15) * MyGUI.scaleRateHeight);
			}
			GUILayout.BeginArea (screenRect);
			if (ViewRole.isPaint) {
				if (GUILayout.Button (brushOption, defaultGUIskin.GetStyle ("CircleButton"))) {
					showWindow = true;
					MyGUI.isPalletOn = true;
				}
				GUILayout.Space (10);
				// GUI.enabled is set before each button to grey it out by PaintActions state. It
				// is reset to true afterwards so later controls stay active.
				GUI.enabled = PaintActions.clearEnabled;
				if (GUILayout.Button (clear, defaultGUIskin.GetStyle ("CircleButton")))
					PaintActions.Clear ();

				GUILayout.Space (10);
				GUI.enabled = PaintActions.paintUndoEnabled;
				if (GUILayout.Button (undo, defaultGUIskin.GetStyle ("CircleButton")))
					PaintActions.UndoCurrentAction ();
				
				GUILayout.Space (10);
				GUI.enabled = PaintActions.paintRedoEnabled;
				if (GUILayout.Button (redo, defaultGUIskin.GetStyle ("CircleButton")))
					PaintActions.RedoCurrentAction ();
				GUI.enabled = true;
				GUI.DrawTexture (new Rect (0, paintColorBg.height * 4 + 40, 64, 64), paintColorBg);
				GUILayout.Space (10);
				//The color circle
				GUI.color = customColor;
				GUILayout.Box (paintColor, GUIStyle.none);
				GUI.color = Color.white;
			}
			GUILayout.EndArea ();
		}
	}
	
	public void DoMyWindow (int windowID)
	{	
		toolbarInt = GUILayout.Toolbar (toolbarInt, toolimgs, "Tool");
		// Change the Tools
		tool = (Tools)Enum.Parse (typeof(Tools), toolbarInt.ToString ());
		GUILayout.Space (10);
		switch (tool) {
		case Tools.Brush:
			toolimgs [0] = (Texture)Resources.Load ("GUIimages/icons/common/paint/brushOn");
			toolimgs [1] = (Texture)Resources.Load ("GUIimages/icons/common/paint/sculpOff");
			windowHeight = 940;
			// Shows one decimal place, e.g. 12.34 gives Round(123.4) / 10 = 12.3.
			GUILayout.Label ("笔刷大小：" + (Mathf.Round (brushWidth * 10) / 10));
			brushWidth = GUILayout.HorizontalSlider (brushWidth, 0, 50);
			GUILayout.Label ("笔刷硬度：" + (Mathf.Round (brushHardness * 10) / 10));
			brushHardness = GUILayout.HorizontalSlider (brushHardness, 0.1f, 50);
			GUILayout.Space (20);
			GUILayout.Label ("当前颜色");
			GUI.color = customColor;
			GUILayout.Box (currentColor, GUIStyle.none);
			GUI.color = Color.white;
			GUILayout.Space (20);
			GUILayout.BeginArea (new Rect ((MyGUI.screenWidth - colorCircle.width) / 2, 320, colorCircle.width, colorCircle.height + 100));
			customColor = Pallet.RGBCircle (customColor, string.Empty, colorCircle);
			GUILayout.EndArea ();
			break;
		case Tools.Graver:
			toolimgs [0] = (Texture)Resources.Load ("GUIimages/icons/common/paint/brushOff");
			toolimgs [1] = (Texture)Resources.Load ("GUIimages/icons/common/paint/sculpOn");
			windowHeight = 450;
			GUILayout.Label ("塑刀大小：" + graverWidth);
			graverWidth = GUILayout.HorizontalSlider (graverWidth, 0, 0.2f);
			GUILayout.Label ("雕塑强度：" + graverHardness);
			graverHardness = GUILayout.HorizontalSlider (graverHardness, 0, 0.1f);
			GUILayout.Space (30);
			toggleColliderDeform = GUILayout.Toggle (toggleColliderDeform, "精确雕塑（会降低速度）");
			// Pushes the toggle into SculpOnMesh every frame the Graver tab is drawn.
			SculpOnMesh.colliderDeformRealtime = toggleColliderDeform;
			break;
		case Tools.Right:
			// Right commits the edited settings to the static history and closes the window.
			toolbarInt=0;
			historyColor = customColor;
			historyBrushSize = brushWidth;
			historyBrushHardness = brushHardness;
			historyGraverSize = graverWidth;
			historyGraverHardness = graverHardness;
			historyToggleColliderDeform = toggleColliderDeform;
			showWindow = false;
			MyGUI.isPalletOn=false;
			break;
		case Tools.Close:
			// Close discards the edits by restoring the last committed history values, then closes
			// the window.
			toolbarInt=0;
			customColor = historyColor;
			brushWidth = historyBrushSize;
			brushHardness = historyBrushHardness;
			graverWidth = historyGraverSize;
			graverHardness = historyGraverHardness;
			toggleColliderDeform = historyToggleColliderDeform;
			showWindow = false;
			MyGUI.isPalletOn=false;
			break;
		}
	}
	/*
	 * Set gameObject collider onOff
	 * */
	public void AddCollider (string objectName, bool onOff)
	{
		// Ensures the named object has a MeshCollider using the same shared mesh as its
		// SkinnedMeshRenderer, and enables or disables it with onOff. The object must exist and
		// carry a SkinnedMeshRenderer.
		GameObject myGameObj = null;
		myGameObj = GameObject.Find (objectName);
           
		if (!myGameObj.GetComponent(typeof(MeshCollider)))
			myGameObj.AddComponent (typeof(MeshCollider));
		Mesh mesh = null;
		mesh = ((SkinnedMeshRenderer)myGameObj.GetComponent (typeof(SkinnedMeshRenderer))).sharedMesh;
		((MeshCollider)myGameObj.GetComponent (typeof(MeshCollider))).sharedMesh = mesh;
		((MeshCollider)myGameObj.GetComponent (typeof(MeshCollider))).enabled = onOff;
	}
}
