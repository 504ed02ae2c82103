/*
 * Runs the close-up scene that shows the focused garment alone. Start picks up, by name, the
 * camera, target and holder carried over from the thumbnail. It switches the camera from the
 * texture to the screen, hides the role and gives the holder a MeshCollider so touches can hit it.
 * Update spins the garment and toggles the spin on a touch. OnGUI's return button restores the
 * role, destroys the carried objects and loads "changeRole"; a second button opens the store link
 * when one is set.
 */
using UnityEngine;

[System.Serializable]
public class AttireViewIsolate : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances share them; each Start reassigns them.
	/// </summary>
	[System.NonSerialized] public static GameObject attireCamera;
	[System.NonSerialized] public static GameObject attireCameraTarget;
	[System.NonSerialized] public static GameObject focusedAttire;
	public GameObject role;
	public bool isRotate = true;
	public Texture returnNormal;
	public Texture returnHover;
	public Texture goHome;
	public Texture goHomeHover;
	public GUIStyle returnStyle;
	public GUIStyle goHomeStyle;
	
	virtual public void Start ()
	{
		RenderSettings.ambientLight = MyColor.ambientLight;
		
		attireCamera = GameObject.Find("attireCamera");
		Vector3 cameraPosition = attireCamera.transform.position;
		// Pulls the camera 0.5 further along z than the thumbnail left it; e.g. z = 2 becomes 2.5.
		cameraPosition.z = attireCamera.transform.position.z + 0.5f;
		attireCamera.transform.position = cameraPosition;
		// With no target texture the camera draws to the screen, and the depth-only clear keeps
		// what lower-depth cameras drew.
		attireCamera.camera.targetTexture = null;
		attireCamera.camera.clearFlags = CameraClearFlags.Depth;
		attireCameraTarget = GameObject.Find("attireCameraTarget");
		ViewFocus.target = attireCameraTarget.transform;
		
		// GameObject.Find returns only active objects, so the role must be active here or the next
		// line throws.
		role = GameObject.Find( PlayerSet.loadRoleName );
		role.active = false;
		
		focusedAttire = GameObject.Find("focusedAttire");
		
		// The collider shares the holder's mesh, so the raycast in Update hits the garment's
		// shape.
		focusedAttire.AddComponent( typeof(MeshCollider) );
		var focusedAttireMesh = (focusedAttire.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh;
		(focusedAttire.GetComponent(typeof(MeshCollider)) as MeshCollider).sharedMesh = focusedAttireMesh;
		
		returnNormal = Resources.Load( "GUIimages/icons/common/viewIsolate/return" ) as Texture;
		returnHover = Resources.Load( "GUIimages/icons/common/viewIsolate/returnHover" ) as Texture;
		
		goHome = Resources.Load( "GUIimages/icons/common/viewIsolate/goHome" ) as Texture;
		goHomeHover = Resources.Load( "GUIimages/icons/common/viewIsolate/goHomeHover" ) as Texture;
		
		returnStyle = new GUIStyle();
		returnStyle.normal.background = returnNormal as Texture2D;     
		returnStyle.hover.background = returnHover as Texture2D;
		returnStyle.active.background = returnHover as Texture2D;
		
		goHomeStyle = new GUIStyle();
		goHomeStyle.normal.background = goHome as Texture2D;     
		goHomeStyle.hover.background = goHomeHover as Texture2D;
		goHomeStyle.active.background = goHomeHover as Texture2D;
	}
	
	virtual public void Update ()
	{
		// This object's own camera renders no objects, leaving the garment to the attire camera.
		camera.cullingMask = 0;
		
		// Only the first touch counts, and only with no exit alert open; a hit on any collider
		// flips the spin on the frame the touch begins.
		if (!Exit.showAlertWin && Input.touchCount > 0)
		{
			Ray touchRay = attireCamera.camera.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(touchRay , out hit))
			{
				if ( Input.GetTouch(0).phase == TouchPhase.Began )
				{
					if( isRotate )
						isRotate = false;
					else
						isRotate = true;
				}
			}
		}
		if( isRotate )
			focusedAttire.transform.Rotate( Vector3.up, Time.deltaTime * 50, Space.World );
	}
	
	virtual public void OnGUI ()
	{
		GUI.enabled = MyGUI.enabled;
		MyGUI.AppearanceGUIset();
		MyGUI.ScaleGUI( (int)MyGUI.screenWidth, (int)MyGUI.screenHeight );
		
		var guiAlpha1 = GUI.color;
		guiAlpha1.a = 0.5f;
		GUI.color = guiAlpha1;
		
		if( GUI.Button( new Rect( 20, 20, returnNormal.width, returnNormal.height ), string.Empty, returnStyle ) )
		{
			role.active = true;
			// Restores the menu index saved when the thumbnail was clicked.
			MainMenu.mainMenuInt = RoleAttire.viewIsolateGoBackIndex;	
			Destroy( attireCamera );
			Destroy( attireCameraTarget );
			// These were kept across loads, so they would survive into "changeRole" unless
			// destroyed here.
			Destroy( focusedAttire );
			Application.LoadLevel("changeRole");
		}
		
		// goHome
		if( RoleAttire.onlineStoreSite == null )
			GUI.enabled = false;
		// With no store link the button is drawn disabled, and the hint box below stays disabled
		// too.
		if( GUI.Button( 
			new Rect( MyGUI.screenWidth - goHome.width - 20, MyGUI.screenHeight - goHome.height - 20, goHome.width, goHome.height ),
			string.Empty,	goHomeStyle ) )
		{
			Application.OpenURL( RoleAttire.onlineStoreSite );
		}
		
		var guiAlpha2 = GUI.color;
		guiAlpha2.a = 1;
		GUI.color = guiAlpha2;
		
		string hintText = "看相似网店物品→";
		Vector2 hintTextSize = GUI.skin.GetStyle("Box").CalcSize( new GUIContent(hintText) );
		// The store button's right edge is 20 px from the screen edge; the extra 10 here leaves a
		// 10 px gap between the hint and the button.
		Rect hintRect = new Rect( MyGUI.screenWidth - hintTextSize.x - goHome.width - 30, MyGUI.screenHeight - hintTextSize.y - 35, hintTextSize.x, hintTextSize.y );
		GUI.Box( hintRect, hintText );
		
		// Re-enabled so the alert windows work even when the store button was disabled.
		GUI.enabled = true;
		GoBackByButton.ReturnAlertWindow();
		Exit.AlertWindow();
	}
}
