/*
 * Shows the same kind of centered confirmation dialog as GoBack, but nothing here opens it:
 * showReturnAlertWin has to be set elsewhere. ReturnAlertWindow, called inside OnGUI, rebuilds the
 * styles, scales the GUI matrix around the 596 by 206 window and opens window 100 with ReturnAlert
 * as its body. It disables MyGUI on each pass while the flag is on.
 */
using UnityEngine;

[System.Serializable]
public class GoBackByButton {
	public static Rect returnAlertWindow = new Rect(0, 0, 596, 206);
	public static Texture2D returnBg = (Texture2D)Resources.Load("GUIimages/guiSkin/common/goBackBg");
	public static Texture2D returnButtonHover = (Texture2D)Resources.Load("GUIimages/guiSkin/common/exitButtonHover");
	public static GUIStyle returnAlertWinStyle;
	public static GUIStyle returnAlertWinButtonStyle;
	public static bool showReturnAlertWin;

	public static void ReturnAlertWinStyle(){
		returnAlertWinStyle = new GUIStyle();
		returnAlertWinStyle.normal.background = returnBg;
	}
	public static void ReturnAlertWinButtonStyle(){
		returnAlertWinButtonStyle = new GUIStyle();
		returnAlertWinButtonStyle.fontSize = 28;
		returnAlertWinButtonStyle.normal.textColor = Color.white;
		returnAlertWinButtonStyle.hover.textColor = Color.white;
		returnAlertWinButtonStyle.hover.background = returnButtonHover;
		returnAlertWinButtonStyle.onNormal.background = returnButtonHover;
		returnAlertWinButtonStyle.onHover.background = returnButtonHover;
		returnAlertWinButtonStyle.alignment = TextAnchor.MiddleCenter;
	}
	public static void ReturnAlertWindow(){
		ReturnAlertWinStyle();
		ReturnAlertWinButtonStyle();
		if(showReturnAlertWin){
			MyGUI.ScaleGUI((int)returnAlertWindow.width, (int)returnAlertWindow.height);
			returnAlertWindow = GUI.Window(100, returnAlertWindow, ReturnAlert, "", returnAlertWinStyle);
			MyGUI.enabled = false;
		}
		
	}
	
	public static void ReturnAlert(int windowID){
		// The game is nearly frozen while this dialog is shown; either button gives back the
		// time scale and the GUI.
		Time.timeScale = 0.00001f;
		if(GUI.Button(new Rect(0+18, 102, 280, 86), "否", returnAlertWinButtonStyle)) {
			Time.timeScale = 1;
			showReturnAlertWin = false;
			MyGUI.enabled = true;
		}
		// The right button does everything the left one does and also resets the camera background
		// material to its default, so the view returns to its starting backdrop.
		if(GUI.Button(new Rect(280+18, 102, 280, 86), "是", returnAlertWinButtonStyle)) {
		
			Time.timeScale = 1;
			showReturnAlertWin = false;
			MyGUI.enabled = true;
			MyColor.backgroundMaterial = (Material)Resources.Load("Materials/background/default/cameraBg");
		
		}
		// Raising and focusing window 100 on every pass keeps the dialog above other GUI windows
		// and holding input focus.
		GUI.BringWindowToFront(100);
		GUI.FocusWindow(100);
	}
}
