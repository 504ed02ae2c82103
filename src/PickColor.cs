/*
 * Shows a color picker on the object it is added to, suspending painting while it is open. OK
 * tints that object's renderer material with the chosen color; Cancel leaves the color unchanged.
 * Both buttons restore the brush button and remove the component.
 */
using System;
using UnityEngine;

[Serializable]
public class PickColor : MonoBehaviour
{
	public int palletWidth = 512;
	public int palletPY;
	public Texture2D colorCircle, currentColor;
	public Color customColor = Color.white;
	
	// Use this for initialization
	public void  Start ()
	{
		// These flags hold painting off and the brush button inactive until a button below clears
		// them.
		MyGUI.isPalletOn = true;
		ViewRole.isPaint = false;
		ViewRole.brushButtonActive = false;
		colorCircle = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/colorCircle");
		currentColor = (Texture2D)Resources.Load ("GUIimages/icons/common/paint/currentColor");
	}
	
	
	public void OnGUI ()
	{
		GUI.enabled = MyGUI.enabled;
		GUI.skin = (GUISkin)Resources.Load ("GUIskins/paint");
		MyGUI.ScaleGUI ((int)MyGUI.screenWidth, (int)MyGUI.screenHeight);
		// Places the picker above the bottom, e.g. with screenHeight 1920 and no menu: 1920 - 512
		// - 400 = 1008.
		if (MyGUI.showMenu) 
			palletPY = (int)(MyGUI.screenHeight - MyGUI.guiGroupHeight - palletWidth-400);
		else 
			palletPY = (int)(MyGUI.screenHeight- palletWidth-400);
		// Centered horizontally, and 300 taller than palletWidth to leave room for the swatch and
		// buttons.
		GUILayout.BeginArea (new Rect ((MyGUI.screenWidth - palletWidth) / 2, palletPY, palletWidth, palletWidth + 300), string.Empty, "Box");
		customColor = Pallet.RGBCircle (customColor, string.Empty, colorCircle);
		GUILayout.Space (120);
		GUILayout.BeginHorizontal ();
		GUILayout.Space ((palletWidth-currentColor.width)/2-10);
		//The color circle
		GUI.color = customColor;
		GUILayout.Box (currentColor, (GUIStyle)string.Empty);
		GUI.color=Color.white;
		GUILayout.EndHorizontal ();
		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("取消", GUILayout.Height (64))) {
			MyGUI.isPalletOn = false;
			ViewRole.brushButtonActive = true;
			// Destroying the component ends the picker; since this branch never writes customColor
			// to the material, Cancel keeps the old color.
			Destroy (this);
		}
		if (GUILayout.Button ("确定", GUILayout.Height (64))) {
			renderer.material.color = customColor;
			MyGUI.isPalletOn = false;
			ViewRole.brushButtonActive = true;
			Destroy (this);
		}
		GUILayout.EndHorizontal ();
		GUILayout.EndArea ();
	}
}
