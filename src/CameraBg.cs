/*
 * Splits drawing into a background pass and a foreground pass. Start creates "BackCamera", a copy
 * of this camera at depth -1 that draws only the "Background" layer. There it places a quad with
 * the background material. This camera then draws only layer 0 at depth 1, with a depth-only clear
 * over that background. Update stretches the quad's height by the screen's height-to-width ratio.
 */
using UnityEngine;

[System.Serializable]
public class CameraBg : MonoBehaviour
{
	virtual public void Start ()
	{
		camera.backgroundColor = MyColor.backCameraBgColor;
		backCamera = new GameObject( "BackCamera", typeof(Camera) );
		backCamera.camera.CopyFrom( this.camera );
		backCamera.transform.position = new Vector3(0, transform.position.y, 6);
		backCamera.camera.clearFlags = CameraClearFlags.Skybox;
		backCamera.camera.cullingMask = 1 << LayerMask.NameToLayer("Background");
		backCamera.camera.depth = -1;
		if( MyGUI.isTablet )
			backCamera.camera.fieldOfView = 12;
		
		camera.clearFlags = CameraClearFlags.Depth;
		camera.cullingMask = 1;
		camera.depth = 1;
		
		backgroundPlane = GameObject.CreatePrimitive(PrimitiveType.Quad);
		backgroundPlane.name = "Background";
		Vector3 planePosition = backgroundPlane.transform.position;
		planePosition.y = backCamera.transform.position.y;
		backgroundPlane.transform.position = planePosition;
		backgroundPlane.transform.localEulerAngles = new Vector3(0, 180, 0);
		backgroundPlane.layer = LayerMask.NameToLayer("Background");
		backgroundPlane.renderer.material = MyColor.backgroundMaterial;
		
		// The primitive's collider is removed so the quad takes no raycasts.
		Destroy( backgroundPlane.GetComponent( "MeshCollider" ) );
	}
	
	float aspectRatio = 1.708f;
	GameObject backCamera;
	GameObject backgroundPlane;
	
	virtual public void Update ()
	{
		// Example: 800 high by 480 wide gives 1.667.
		aspectRatio = MyGUI.screenHeight / MyGUI.screenWidth;
		backgroundPlane.transform.localScale = new Vector3(1, aspectRatio, 1);
	}
}
