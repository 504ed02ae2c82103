using UnityEngine;

/// <summary>
/// The view camera's controller: turns and zooms the camera about its target from touches in the
/// 3D view, and draws the brush, sculpt and snapshot buttons above the tool columns.
/// </summary>
[System.Serializable]
public class ViewRole : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform target;
	// Set by the panels: the first finger is on the 3D view, not on a panel.
	[System.NonSerialized]
	public static bool isTouchArea;
	[System.NonSerialized]
	public static bool isPaint;
	[System.NonSerialized]
	public static bool isSculp;
	[System.NonSerialized]
	public static bool brushButtonActive = true;
	
	public float turnSpeed = 0.3f;		//每像素旋转角度
	public float minDistance = 0.3f;
	public float maxDistance = 15;
	
	private float pinchSpread;
	private bool paintCollidersOn;
	private bool sculpCollidersOn;
	
	private Texture2D brushOn, brushOff, sculpOn, sculpOff, snapshot;
	private GUISkin defaultGUIskin;
	
	public void Start ()
	{
		brushOn = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/brushOn");
		brushOff = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/brushOff");
		sculpOn = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/sculpOn");
		sculpOff = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/sculpOff");
		snapshot = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/snapshot");
		defaultGUIskin = (GUISkin)Resources.Load ("GUIskins/default");
		
		// The panels find the camera and its target by name after coming back from "viewIsolate".
		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad (target.gameObject);
	}
	
	public void Update ()
	{
		if (!target)
			return;
		// Catches mode changes made elsewhere (PickColor, RecoverParameter) while the role is shown.
		if (GameObject.Find (PlayerSet.loadRoleName))
			UpdateColliders ();
		
		if (!isTouchArea || MyGUI.isPalletOn || ((isPaint || isSculp) && MyGUI.isHitOn)) {
			pinchSpread = 0;
			return;
		}
		
		//一根手指旋转视图
		if (Input.touchCount == 1) {
			pinchSpread = 0;
			if (Input.GetTouch (0).phase == TouchPhase.Moved)
				Turn (Input.GetTouch (0).deltaPosition);
		}
		//两根手指缩放视图
		else if (Input.touchCount == 2) {
			float spread = Vector2.Distance (Input.GetTouch (0).position, Input.GetTouch (1).position);
			if (pinchSpread > 0 && spread > 0) {
				// Spreading the fingers apart brings the camera nearer, in proportion.
				Vector3 offset = (transform.position - target.position) * (pinchSpread / spread);
				float distance = Mathf.Sqrt (offset.sqrMagnitude);
				if (distance > minDistance && distance < maxDistance)
					transform.position = target.position + offset;
			}
			pinchSpread = spread;
		}
		else
			pinchSpread = 0;
	}
	
	public void LateUpdate ()
	{
		if (target)
			transform.LookAt (target);
	}
	
	public void OnDestroy ()
	{
		// MainMenu.GoBackAndClear destroys only the camera; its kept target goes with it, so the
		// next role's target is the only one found by name.
		if (target)
			Destroy (target.gameObject);
	}
	
	void Turn (Vector2 delta)
	{
		transform.RotateAround (target.position, Vector3.up, delta.x * turnSpeed);
		Vector3 position = transform.position;
		Quaternion rotation = transform.rotation;
		transform.RotateAround (target.position, transform.right, -delta.y * turnSpeed);
		// Stops short of looking straight down or up, where the view would flip over.
		if (Mathf.Abs ((transform.position - target.position).normalized.y) > 0.95f) {
			transform.position = position;
			transform.rotation = rotation;
		}
	}
	
	/*
	 * Head and body colliders are on in paint mode, head, hair and body in sculpt mode, off otherwise
	 * */
	void UpdateColliders ()
	{
		if (paintCollidersOn && !isPaint)
			SetPaintColliders (false);
		if (sculpCollidersOn && !isSculp)
			SetSculpColliders (false);
		if (!paintCollidersOn && isPaint)
			SetPaintColliders (true);
		if (!sculpCollidersOn && isSculp)
			SetSculpColliders (true);
	}
	
	void SetPaintColliders (bool onOff)
	{
		PaintOnMesh paintOnMesh = GetComponent<PaintOnMesh> ();
		paintOnMesh.AddCollider ("head", onOff);
		paintOnMesh.AddCollider ("body", onOff);
		paintCollidersOn = onOff;
	}
	
	void SetSculpColliders (bool onOff)
	{
		SculpOnMesh sculpOnMesh = GetComponent<SculpOnMesh> ();
		sculpOnMesh.AddCollider ("head", onOff);
		sculpOnMesh.AddCollider ("hair", onOff);
		sculpOnMesh.AddCollider ("body", onOff);
		sculpCollidersOn = onOff;
	}
	
	public void OnGUI ()
	{
		MyGUI.ScaleGUI ((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		// Buttons only while the role is shown (it is hidden in "viewIsolate") and not during a snapshot.
		if (!MyGUI.isSnapshot && GameObject.Find (PlayerSet.loadRoleName)) {
			// The slots above the tool columns of PaintOnMesh and SculpOnMesh: two while the menu
			// shows, three while it is hidden.
			Rect buttonArea;
			if (MyGUI.showMenu)
				buttonArea = new Rect (20, MyGUI.mainMenuBarHeight + 20, brushOn.width + 1, brushOn.height * 2 + 20);
			else
				buttonArea = new Rect (20, 20, brushOn.width + 1, brushOn.height * 3 + 40);
			GUILayout.BeginArea (buttonArea);
			
			GUI.enabled = brushButtonActive && MyGUI.enabled;
			//笔刷
			if (GUILayout.Button (isPaint ? brushOn : brushOff, defaultGUIskin.GetStyle ("CircleButton"))) {
				isPaint = !isPaint;
				if (isPaint)
					isSculp = false;
				UpdateColliders ();
			}
			GUILayout.Space (20);
			//雕塑
			if (GUILayout.Button (isSculp ? sculpOn : sculpOff, defaultGUIskin.GetStyle ("CircleButton"))) {
				isSculp = !isSculp;
				if (isSculp)
					isPaint = false;
				UpdateColliders ();
			}
			
			//快照
			if (!MyGUI.showMenu) {
				GUILayout.Space (20);
				GUI.enabled = MyGUI.enabled;
				if (GUILayout.Button (snapshot, defaultGUIskin.GetStyle ("CircleButton")))
					SnapshotOption.showSnapshotAlertWin = true;
			}
			GUILayout.EndArea ();
		}
		
		// The prompt stays clickable while it disables the rest of the GUI.
		GUI.enabled = true;
		SnapshotOption.SnapshotAlertWindow ();
	}
}
