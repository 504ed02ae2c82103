/*
 * Holds shared GUI state and a 720 by 1280 reference layout; the scale rates are fixed from the
 * screen size when the type initializes.
 */
using UnityEngine;

[System.Serializable]
public class MyGUI {
	public static bool enabled = true;
	public static bool showMenu = true;
	public static int mainMenuBarHeight = 100;
	public static float guiGroupHeight = 240;
	public static int iconsAreaMargin = 20;
	public static int toolbarHeight = 80;
	public static GUIStyle appearanceGUI = new GUIStyle();
	public static bool isPalletOn;
	public static bool isHitOn;
	public static bool isTablet;
	public static bool isSnapshot;
	public static float screenWidth = 720;
	public static float screenHeight = 1280;
	public static float scaleRateWidth = Screen.width / screenWidth;
	public static float scaleRateHeight = Screen.height / screenHeight;
	public static void AppearanceGUIset(){
		appearanceGUI.normal.background = (Texture2D)Resources.Load("GUIimages/guiSkin/common/appearanceBg");
		appearanceGUI.border = new RectOffset(20, 20, 100, 20);
	}
	/// <summary>
	/// Scales the GUI by the reference rates and centers a block of the given size: on a 1440 by
	/// 2560 screen both rates are 2, so a 596 by 206 block gets offset (124, 1074) and fills 1192
	/// by 412 pixels.
	/// </summary>
	public static void ScaleGUI(int blockWidth, int blockHeight){
		var offset = new Vector3((Screen.width-blockWidth*scaleRateWidth)/2,(Screen.height-blockHeight*scaleRateHeight)/2,0);                  
		GUI.matrix = Matrix4x4.TRS (offset ,Quaternion.identity , new Vector3(scaleRateWidth, scaleRateHeight, 1));
	}
	 
}
