/*
 * Draws a centered exit confirmation dialog on each GUI pass once Escape is pressed. While the
 * dialog is open, it blocks the rest of the GUI through MyGUI.enabled and nearly stops game time.
 * AlertWindow builds both styles, checks the key, scales the GUI matrix and opens window 100,
 * whose body Alert draws, so it must run inside OnGUI. The left button closes the dialog and
 * restores time and the GUI; the right button quits.
 */
using UnityEngine;

[System.Serializable]
public class Exit {
	public static Rect alertWindow = new Rect(0, 0, 596, 206);
	public static Texture2D exitBg = (Texture2D)Resources.Load("GUIimages/guiSkin/common/exitBg");
	public static Texture2D exitButtonHover = (Texture2D)Resources.Load("GUIimages/guiSkin/common/exitButtonHover");
	public static GUIStyle alertWinStyle;
	public static GUIStyle alertWinButtonStyle;
	public static bool showAlertWin;
	
	public static void AlertWinStyle(){
		alertWinStyle = new GUIStyle();
		alertWinStyle.normal.background = exitBg;
	}
	public static void AlertWinButtonStyle(){
		alertWinButtonStyle = new GUIStyle();
		alertWinButtonStyle.fontSize = 28;
		alertWinButtonStyle.normal.textColor = Color.white;
		alertWinButtonStyle.hover.textColor = Color.white;
		alertWinButtonStyle.hover.background = exitButtonHover;
		alertWinButtonStyle.onNormal.background = exitButtonHover;
		alertWinButtonStyle.onHover.background = exitButtonHover;
		alertWinButtonStyle.alignment = TextAnchor.MiddleCenter;
	}
	public static void AlertWindow(){
		AlertWinStyle();
		AlertWinButtonStyle();
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKey("escape")) showAlertWin = true;
		if(showAlertWin){
			MyGUI.ScaleGUI((int)alertWindow.width, (int)alertWindow.height);
			alertWindow = GUI.Window(100, alertWindow, Alert, "", alertWinStyle);
			MyGUI.enabled = false;
		}
		
	}
	
	public static void Alert(int windowID){
		Time.timeScale = 0.00001f;
		if(GUI.Button(new Rect(0+18, 102, 280, 86), "否", alertWinButtonStyle)) {
			Time.timeScale = 1;
			showAlertWin = false;
			MyGUI.enabled = true;
		}
		// Application.Quit has no effect when running in the editor, so there the dialog stays
		// open after this button is pressed.
		if(GUI.Button(new Rect(280+18, 102, 280, 86), "是", alertWinButtonStyle)) Application.Quit();
		GUI.BringWindowToFront(100);
		GUI.FocusWindow(100);
	}
}
