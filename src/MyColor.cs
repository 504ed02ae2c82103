/*
 * Holds shared lighting and background colors and the camera background material, which starts as
 * the default material that the go-back dialogs restore.
 */
using UnityEngine;

[System.Serializable]
public class MyColor {
	public static Color ambientLight = new Color(0.471f, 0.451f, 0.431f,1);
	public static Color backCameraBgColor = new Color(255, 255, 255, 0); 
	public static Material backgroundMaterial = (Material)Resources.Load("Materials/background/default/cameraBg");
}
