/*
 * Draws a one-column grid of five color swatches plus a palette icon. A click recolors the named
 * attire object's material or gives it a PickColor component.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AttireColor : MonoBehaviour {

	[NonSerialized] public static Texture[] attireColorTextures;
	[NonSerialized] public static UnityScript.Lang.Array attireColorTextureLoad;
	
	public static object DrawAttireColors(string focusedAttireName){
	
	int paintColorSelect=-1;
	
	attireColorTextureLoad = new UnityScript.Lang.Array();
	attireColorTextureLoad.Add(Resources.Load("ReplaceIcons/attireColor/colorWhite"));
	attireColorTextureLoad.Add(Resources.Load("ReplaceIcons/attireColor/colorGray"));
	attireColorTextureLoad.Add(Resources.Load("ReplaceIcons/attireColor/colorRed"));
	attireColorTextureLoad.Add(Resources.Load("ReplaceIcons/attireColor/colorYellow"));
	attireColorTextureLoad.Add(Resources.Load("ReplaceIcons/attireColor/colorCyan"));
	attireColorTextureLoad.Add(Resources.Load("GUIimages/icons/common/paint/pallet"));
	attireColorTextures = (Texture[]) attireColorTextureLoad.ToBuiltin(typeof(Texture2D));
	
	// paintColorSelect starts at -1 on each call, so no swatch shows as selected, and the grid
	// returns an index only in the frame a swatch is clicked.
	paintColorSelect = GUILayout.SelectionGrid (paintColorSelect, attireColorTextures, 1, GUIStyle.none);
	// All four AttireReplace indices are set to -1 on every call, whether or not anything was
	// clicked.
	AttireReplace.upperGarmentIndex=-1;
	AttireReplace.lowerGarmentIndex=-1;
	AttireReplace.onepieceIndex=-1;
	AttireReplace.shoeIndex=-1;

	Color[] colors = new Color[]{new Color(1.0f,1.0f,1.0f,1.0f),new Color(0.506f,0.506f,0.506f,1.0f),new Color(1.0f,0.0f,0.0f,1.0f),new Color(1.0f,1.0f,0.0f,1.0f),new Color(0.0f,0.682f,0.937f,1.0f)};
	
	for(int i=0;i<attireColorTextures.Length;i++){
			// If no active object has focusedAttireName, the method returns null before applying
			// any choice.
			GameObject tryAttire=GameObject.Find(focusedAttireName);
			if(!tryAttire) return null;
			if(paintColorSelect==i){
				// Indices 0–4 pick from colors (e.g. index 2 gives red 1,0,0). The last index, 5,
				// is the palette, which adds PickColor only if the object lacks one.
				if(i<attireColorTextures.Length-1){
					tryAttire.renderer.material.color=colors[i];
				}else{
					if(!tryAttire.GetComponent("PickColor")) tryAttire.AddComponent ("PickColor");
				}
			}
	}
	return null;
}

}
