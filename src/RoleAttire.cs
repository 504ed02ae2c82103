/*
 * Static clothing and accessory flags, heel blend weights, and view and thumbnail camera settings
 * shared across the program; GirlFoldArms reads upperGarmentOn and onePieceOn. FalseTip draws a
 * centered tip exactly as PlayerSet.FalseTip does.
 */
using UnityEngine;

[System.Serializable]
public class RoleAttire {
	public static bool suitOn = true;
	public static bool lowerGarmentOn = true;
	public static bool underclothesOn;
	public static bool underclothesLock = true;
	public static bool bagOn;
	public static bool eyeglassOn;
	public static bool hatOn;
	public static bool onePieceOn;
	public static bool upperGarmentOn = true;
	public static bool shoesOn = true;
	
	public static float toFlattieWeight;
	public static float toHighheelWeight = 0.8f;
	public static float viewCameraDistance = 4;
	public static Vector3 viewCameraTargetPosition;
	public static float thumbnailCameraDis;
	public static Vector3 thumbnailCameraTargetPosition;
	public static bool showThumbnail;
	public static string focusedPartName;
	public static string onlineStoreSite;
	public static int viewIsolateGoBackIndex;
	/// <summary>
	/// The position is not clamped, so with the MyGUI defaults a tip wider than 680 units gets a
	/// negative x.
	/// </summary>
	public static void FalseTip(string tip) {	
		Vector2 tipSize = GUI.skin.GetStyle("Box").CalcSize (new GUIContent(tip));
		
		var tipRect = new Rect((MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2 - tipSize.x) / 2 ,
					(MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin * 2  - tipSize.y) / 2, tipSize.x, tipSize.y);

		GUI.Box(tipRect, tip);
	}
}
