/*
 * Shows the role's focused garment as a clickable thumbnail, and opens it in the "viewIsolate"
 * scene on click. Start builds a mesh holder on the "Attire" layer and a light limited to that
 * layer. It also builds a camera, copied from this object's camera, that sees only that layer and
 * renders into a quarter-screen texture. Update copies the focused part's mesh and material onto
 * the holder. OnGUI draws the texture as a button; on click it resets the camera, keeps the three
 * created objects across the scene load and stores the menu index to return to.
 */
using UnityEngine;

[System.Serializable]
public class AttireThumbnail : MonoBehaviour
{
	public GameObject attireCamera;
	public GameObject attireCameraTarget;
	public GameObject focusedAttire;
	public RenderTexture attireCameraRT;
	public Rect thumbnailRect;
	public int thumbnailSize = 128;
	
	public int[] nums = new int[]{0, 1, 4, 5};

	virtual public void Start ()
	{
		focusedAttire = new GameObject( "focusedAttire" );
		focusedAttire.AddComponent(typeof(MeshFilter));
		focusedAttire.AddComponent(typeof(MeshRenderer));
		// The holder's layer matches the culling masks of the camera and light below, so the
		// thumbnail shows only the holder and the light touches nothing else.
		focusedAttire.gameObject.layer = LayerMask.NameToLayer("Attire");
		
		attireCamera = new GameObject( "attireCamera", typeof(Camera) );
		attireCamera.camera.CopyFrom( camera );
		Quaternion cameraRotation = attireCamera.transform.rotation;
		// A yaw of 180 degrees points the camera along negative Z.
		cameraRotation.eulerAngles = new Vector3(0,180,0);
		attireCamera.transform.rotation = cameraRotation;
		attireCamera.camera.clearFlags = CameraClearFlags.SolidColor;
		attireCamera.camera.cullingMask = 1 << LayerMask.NameToLayer("Attire");
		attireCamera.camera.rect = new Rect (0, 0, 1, 1);
		attireCamera.camera.nearClipPlane = 0.01f;
		attireCamera.camera.depth = 3;
		attireCamera.AddComponent(typeof(Light));
		attireCamera.light.cullingMask = 1 << LayerMask.NameToLayer("Attire");
		attireCamera.light.type = LightType.Directional;
		attireCamera.light.intensity = 0.3f;
		attireCamera.AddComponent("ViewFocus");
		
		attireCameraTarget = new GameObject( "attireCameraTarget" );
		attireCameraTarget.transform.position = RoleAttire.viewCameraTargetPosition;
		ViewFocus.target = attireCameraTarget.transform;
		
		// Example: on a 1024 by 768 screen the texture is 256 by 192, with a 24-bit depth buffer.
		attireCameraRT = new RenderTexture( (int)( MyGUI.screenWidth / 4 ), (int)( MyGUI.screenHeight / 4 ), 24 );
		attireCamera.camera.targetTexture = attireCameraRT;
	}
	
	virtual public void Update ()
	{
		// The close-up's return button destroys what Start made; FocusPart then adds a new thumbnail.
		if( !focusedAttire ) { Destroy( this ); return; }
		// FocusPart adds this component only once, so the shown garment follows each change of
		// focus and of the focused part's garment or colour; the role is hidden in the close-up.
		GameObject partObject = GameObject.Find( RoleAttire.focusedPartName );
		if( !partObject ) return;
		// The part must carry a SkinnedMeshRenderer; otherwise part is null and the next line
		// throws.
		SkinnedMeshRenderer part = partObject.GetComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
		(focusedAttire.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = part.sharedMesh;
		focusedAttire.renderer.material = part.sharedMaterial;
	}
	
	virtual public void OnGUI ()
	{
		GUI.enabled = MyGUI.enabled;
		MyGUI.ScaleGUI( (int)MyGUI.screenWidth, (int)MyGUI.screenHeight );
		
		// The thumbnail sits 20 px from the left and bottom edges, raised by guiGroupHeight while
		// the menu shows; e.g. height 768, size 128, no menu: y = 768 - 128 - 20 = 620.
		if( MyGUI.showMenu )
			thumbnailRect = new Rect( 20, MyGUI.screenHeight - MyGUI.guiGroupHeight - thumbnailSize - 20, thumbnailSize, thumbnailSize );
		else
			thumbnailRect = new Rect( 20, MyGUI.screenHeight - thumbnailSize - 20, thumbnailSize, thumbnailSize );
			
		// Not drawn during snapshots; the click clears showThumbnail, so the button stays hidden
		// until something sets it again.
		if( !MyGUI.isSnapshot && RoleAttire.showThumbnail && GUI.Button( thumbnailRect, attireCameraRT, GUIStyle.none ) )
		{
			RoleAttire.showThumbnail = false;
			Vector3 cameraPosition = attireCamera.transform.position;
			// The close-up starts from the configured distance and target, whatever the camera's
			// current position.
			cameraPosition.z = RoleAttire.viewCameraDistance;
			attireCamera.transform.position = cameraPosition;
			attireCameraTarget.transform.position = RoleAttire.viewCameraTargetPosition;
			
			RoleAttire.viewIsolateGoBackIndex = MainMenu.mainMenuInt;
			// Without this, LoadLevel would destroy the three objects; AttireViewIsolate looks
			// them up by name in the next scene.
			DontDestroyOnLoad( attireCamera );
			DontDestroyOnLoad( attireCameraTarget );
			DontDestroyOnLoad( focusedAttire );
			Application.LoadLevel("viewIsolate");
		}
	}
}
