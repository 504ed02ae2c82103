using UnityEngine;

/// <summary>
/// Static holder for the screenshot prompt. Its styles, open flag and window rect are shared by
/// every caller and are never serialized.
/// </summary>
[System.Serializable]
public class SnapshotOption {
	
	/// <summary>
	/// The snapshot window style.
	/// </summary>
	[System.NonSerialized]
	public static GUIStyle snapshotAlertWinStyle;
	
	/// <summary>
	/// The snapshot buttons style.
	/// </summary>
	[System.NonSerialized]
	public static GUIStyle snapshotAlertWinButtonStyle;
	
	/// <summary>
	/// Whether the snapshot window is shown.
	/// </summary>
	[System.NonSerialized]
	public static bool showSnapshotAlertWin;
	
	/// <summary>
	/// The snapshot window.
	/// </summary>
	[System.NonSerialized]
	public static Rect snapshotAlertWindow = new Rect(0, 0, 596, 206);

	/// <summary>
	/// The snapshot option background.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D snapshotOptionBg=Resources.Load ("GUIimages/guiSkin/common/snapshotOptionBg") as Texture2D;
	
	/// <summary>
	/// The snapshot buttons hover.
	/// </summary>
	[System.NonSerialized]
	public static Texture2D snapshotButtonHover=Resources.Load ("GUIimages/guiSkin/common/exitButtonHover") as Texture2D;

	/// <summary>
	/// Snapshot window style.
	/// </summary>	
	public static void SnapshotAlertWinStyle() {	//快照窗口样式
		snapshotAlertWinStyle = new GUIStyle();
		snapshotAlertWinStyle.normal.background = snapshotOptionBg;
	}

	/// <summary>
	/// Buttons style.
	/// </summary>	
	public static void SnapshotAlertWinButtonStyle() {	//按钮样式
		snapshotAlertWinButtonStyle = new GUIStyle();

		snapshotAlertWinButtonStyle.fontSize = 28;
		snapshotAlertWinButtonStyle.normal.textColor = Color.white;
		
		snapshotAlertWinButtonStyle.hover.textColor = Color.white;
		snapshotAlertWinButtonStyle.hover.background = snapshotButtonHover;
		
		snapshotAlertWinButtonStyle.onNormal.background = snapshotButtonHover;
		snapshotAlertWinButtonStyle.onHover.background = snapshotButtonHover;

		snapshotAlertWinButtonStyle.alignment = TextAnchor.MiddleCenter;
	}

	/// <summary>
	/// Snapshot window.
	/// </summary>
	public static void SnapshotAlertWindow() {		//快照窗口
		
		// Both styles are rebuilt on every call, so each GUI pass allocates two new GUIStyle
		// objects.
		SnapshotAlertWinStyle();
		SnapshotAlertWinButtonStyle();

		// An open drop-down menu cancels a pending prompt and gives input back to the rest of the
		// GUI. A prompt opened under the menu therefore never appears.
		if (showSnapshotAlertWin && MyGUI.showMenu) {			//下拉菜单
			showSnapshotAlertWin = false;
			MyGUI.isSnapshot = false;
			MyGUI.enabled = true;
		}
				
		if (showSnapshotAlertWin) {			
			// Scaling is based on the window's own 596x206 size rather than the full screen size.
			MyGUI.ScaleGUI((int)snapshotAlertWindow.width , (int)snapshotAlertWindow.height);	//缩放GUI
			// Window id 10 must match the ids passed to BringWindowToFront and FocusWindow in
			// SnapshotAlert.
			snapshotAlertWindow = GUI.Window(10, snapshotAlertWindow, SnapshotAlert, string.Empty, snapshotAlertWinStyle);
			// The other GUI stays disabled for as long as the prompt is open; both buttons set it
			// back to enabled.
			MyGUI.enabled = false;
		}
	}

	/// <summary>
	/// The snapshot window alert.
	/// </summary>
	/// <param name='windowID'>
	/// Window I.
	/// </param>
	public static void SnapshotAlert(int windowID){
		
		// Only this choice sets isSnapshot. Appearance reads that flag to hide the hair colour and
		// pupil panels while the shot is taken.
		if (GUI.Button(new Rect(18, 102, 280, 86), "是", snapshotAlertWinButtonStyle)) {
			showSnapshotAlertWin = false;
			MyGUI.isSnapshot = true;
			MyGUI.enabled = true;
			// This needs an object named "viewCamera" in the scene. Each press adds another
			// screenshot component to it.
			GameObject.Find("viewCamera").AddComponent("ScreenshotSimple");
		}

		if (GUI.Button(new Rect(298, 102, 280, 86), "否", snapshotAlertWinButtonStyle)) {
			showSnapshotAlertWin = false;
			MyGUI.enabled = true;
			// The second choice leaves isSnapshot unchanged, so the hair colour and pupil panels
			// stay visible.
			GameObject.Find("viewCamera").AddComponent("ScreenshotComplex");
		}
		
		// Runs on every repaint so the prompt stays above and focused over the other windows.
		GUI.BringWindowToFront(10);
		GUI.FocusWindow(10);
	}
}
