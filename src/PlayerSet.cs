/*
 * Static state for the loaded character: its name, face and body feature toggles, default hair
 * prefabs loaded at type initialization, feature textures and view camera positions. It also has a
 * helper that draws a centered tip box.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSet {
	public static bool isFoldArms;
	public static string loadRoleName = "";
	
	
	public static bool teethOn;
	public static bool wrinkleOn;
	public static bool tattooOn;
	
	
	public static bool hairOn = true;
	public static bool eyebrowOn = true;
	public static bool eyeflashOn = true;
	public static bool pupilOn = true;
	public static bool muscleOn = true;
	
	
	public static Transform maleHair = (Transform)Resources.Load("Prefab/hair/male/hair00", typeof(Transform));
	public static Transform femaleHair = (Transform)Resources.Load("Prefab/hair/female/hair00", typeof(Transform));
	
	public static Texture eyebrow;
	public static Texture eyebrowDefault;
	public static Texture eyeflash;
	public static Texture pupil;
	public static Texture mouth;
	public static Texture mustache;
	public static Texture tattoo;
	
	public static Vector3 viewHeadCameraPosition;
	public static Vector3 viewHeadCameraTargetPosition;
	public static Vector3 viewBodyCameraPosition;
	public static Vector3 viewBodyCameraTargetPosition;
	public static bool isViewRole;
	/// <summary>
	/// Centers the box in the icon area below the toolbar: with the MyGUI defaults that area is 680
	/// by 120, so a 200 by 30 tip lands at (240, 45).
	/// </summary>
	public static void FalseTip(string tip) {	
		Vector2 tipSize = GUI.skin.GetStyle("Box").CalcSize (new GUIContent(tip));
		
		var tipRect = new Rect((MyGUI.screenWidth - MyGUI.iconsAreaMargin * 2 - tipSize.x) / 2 ,
					(MyGUI.guiGroupHeight - MyGUI.toolbarHeight - MyGUI.iconsAreaMargin * 2  - tipSize.y) / 2, tipSize.x, tipSize.y);

		GUI.Box(tipRect, tip);
	}
}
