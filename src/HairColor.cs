/*
 * Draws a centred row of hair colour swatches at height PY and applies a click to the scene object
 * named hair. The first five swatches set that object's material colour; the last, a palette icon,
 * attaches a PickColor component once.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class HairColor : MonoBehaviour
{
	public static Texture[] hairColorTextures;
	public static UnityScript.Lang.Array hairColorTextureLoad;
	
	[Boo.Lang.DuckTypedAttribute()]
	public static object DrawHairColors ( int PY  )
	{
		int selectedIndex = -1;
		
		hairColorTextureLoad = new UnityScript.Lang.Array{ Resources.Load("ReplaceIcons/hairColor/colorWhite"),
														  Resources.Load("ReplaceIcons/hairColor/colorGray"),
														  Resources.Load("ReplaceIcons/hairColor/colorRed"),
														  Resources.Load("ReplaceIcons/hairColor/colorYellow"),
														  Resources.Load("ReplaceIcons/hairColor/colorCyan"),
														  Resources.Load("GUIimages/icons/common/paint/pallet")};
		
		hairColorTextures = (Texture[])hairColorTextureLoad.ToBuiltin(typeof(Texture2D));
		
		// selectedIndex enters as -1, so no swatch stays highlighted and a cell index comes back
		// only on the click pass. Six 64-pixel cells make a 384-pixel row starting at
		// (MyGUI.screenWidth - 384) / 2.
		selectedIndex = GUI.SelectionGrid(new Rect((MyGUI.screenWidth - hairColorTextures.Length * 64) / 2, PY, hairColorTextures.Length * 64, 64),  selectedIndex, hairColorTextures, hairColorTextures.Length, GUIStyle.none);  
		
		Color[] color = new Color[] { new Color(1,1,1,1),//white
										new Color(0.506f,0.506f,0.506f,1),//gray
										new Color(1,0,0,1),//red
										new Color(1,1,0,1),//yellow
										new Color(0,0.682f,0.937f,1)//cyan										
									};
		for (int i=0; i < hairColorTextures.Length; i++)
		{
			GameObject obj = GameObject.Find("hair");
			// With no active object named hair, nothing is changed.
			if(!obj) 
				return null;
			if(selectedIndex == i)
			{
				if(i < hairColorTextures.Length-1)
				{
					obj.renderer.material.color = color[i];
				}
				else
				{
					if(!obj.GetComponent("PickColor"))
						obj.AddComponent("PickColor");
				}
			}
		}
		return null;
	}
}
