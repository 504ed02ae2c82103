/*
 * Shows a centered go-back confirmation dialog while showGobackAlertWin is set, and Escape sets
 * that flag. GobackAlertWindow must run inside OnGUI: it rebuilds both styles, scales the GUI
 * matrix and opens window 100, the same ID the exit and return dialogs use. It also disables MyGUI
 * on each pass while the dialog is shown. Unlike the exit dialog, this one leaves Time.timeScale
 * alone.
 */
using UnityEngine;

[System.Serializable]
public class GoBack {
	public static Rect gobackAlertWindow = new Rect(0, 0, 596, 206);
	public static Texture2D goBackBg = (Texture2D)Resources.Load("GUIimages/guiSkin/common/goBackBg");
	public static Texture2D goBackButtonHover = (Texture2D)Resources.Load("GUIimages/guiSkin/common/exitButtonHover");
	public static GUIStyle gobackAlertWinStyle;
	public static GUIStyle gobackAlertWinButtonStyle;
	public static bool showGobackAlertWin;

	public static void GobackAlertWinStyle(){
		gobackAlertWinStyle = new GUIStyle();
		gobackAlertWinStyle.normal.background = goBackBg;
	}
	public static void GobackAlertWinButtonStyle(){
		gobackAlertWinButtonStyle = new GUIStyle();
		gobackAlertWinButtonStyle.fontSize = 28;
		gobackAlertWinButtonStyle.normal.textColor = Color.white;
		gobackAlertWinButtonStyle.hover.textColor = Color.white;
		gobackAlertWinButtonStyle.hover.background = goBackButtonHover;
		gobackAlertWinButtonStyle.onNormal.background = goBackButtonHover;
		gobackAlertWinButtonStyle.onHover.background = goBackButtonHover;
		gobackAlertWinButtonStyle.alignment = TextAnchor.MiddleCenter;
	}
	public static void GobackAlertWindow(){
		GobackAlertWinStyle();
		GobackAlertWinButtonStyle();
		// The snapshot check keeps Escape from opening this dialog over the snapshot dialog; once
		// set, the flag stays on until a button clears it.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKey("escape")) if(!SnapshotOption.showSnapshotAlertWin) showGobackAlertWin = true;
		if(showGobackAlertWin){
			MyGUI.ScaleGUI((int)gobackAlertWindow.width, (int)gobackAlertWindow.height);
			gobackAlertWindow = GUI.Window(100, gobackAlertWindow, GobackAlert, "", gobackAlertWinStyle);
			MyGUI.enabled = false;
		}
		
	}
	
	public static void GobackAlert(int windowID){
		if(GUI.Button(new Rect(0+18, 102, 280, 86), "否", gobackAlertWinButtonStyle)) {
			showGobackAlertWin = false;
			MyGUI.enabled = true;
		}
		// The right button resets parameters, runs the main menu's go-back-and-clear step, and
		// puts the camera background back to the default material MyColor starts with.
		if(GUI.Button(new Rect(280+18, 102, 280, 86), "是", gobackAlertWinButtonStyle)) {
		
			MainMenu.RecoverParameter();
			MainMenu.GoBackAndClear();
			showGobackAlertWin = false;
			MyColor.backgroundMaterial = (Material)Resources.Load("Materials/background/default/cameraBg");
		}
		GUI.BringWindowToFront(100);
		GUI.FocusWindow(100);
	}
}
