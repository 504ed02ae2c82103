using UnityEngine;

[System.Serializable]
public class loadingRotate : MonoBehaviour
{
	private GameObject viewCamera;
	private GameObject box;

	public void  Start ()
	{
		//first creation of a new camera
		viewCamera = new GameObject ("viewCamera", typeof(Camera));
		//use the same parameters set in the inspector to duplicate the main camera
		viewCamera.camera.CopyFrom (this.camera);
		//change a little bit those parameters to show infos
		viewCamera.camera.clearFlags = CameraClearFlags.Depth;
		// Layer mask 1 is only the Default layer, so this camera and its light render Default
		// objects and nothing else.
		viewCamera.camera.cullingMask = 1;
		// Depth 2 draws this camera after the main one; Depth clear keeps the frame underneath.
		viewCamera.camera.depth = 2;
		//create a directional light
		viewCamera.AddComponent (typeof(Light));
		viewCamera.light.cullingMask = 1;
		viewCamera.light.type = LightType.Directional;
		viewCamera.light.intensity = 0.3F;
		//create the focus behaviour for his camera
		viewCamera.AddComponent ("ViewFocus");

		box = GameObject.Find ("Cube");
		ViewFocus.target = box.transform;
	}
	
	public void Update ()
	{
		//judge the camera would not catch any obj
		this.camera.cullingMask = 0;
		//every frame the box would rotate for a little bit angle
		box.transform.Rotate(Vector3.up, Time.deltaTime * 10,Space.World);
	}
}
