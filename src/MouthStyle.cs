/*
 * Draws a one-row grid of five mouth icons and applies the preset for the chosen index; since it
 * calls GUILayout, it must run inside an OnGUI pass.
 */
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]public class MouthStyle : MonoBehaviour {
public static Texture[] mouthTextures;
public static Array mouthTextureLoad;
/// <summary>
/// The selected grid index keeps its value between calls and starts at 0, which is Normal.
/// </summary>
public static int mouthStyleInt = 0;
/// <summary>
/// Each call reloads the icons, reapplies the preset and sets teethOn to false; the load order must
/// match the switch cases.
/// </summary>
public static void ChangeMouthStyle (){PlayerSet.teethOn = false;mouthTextureLoad = new Array ();mouthTextureLoad.Add (Resources.Load("ReplaceIcons/appearance/mouth/mouthNormal"));mouthTextureLoad.Add (Resources.Load("ReplaceIcons/appearance/mouth/mouthSmall"));mouthTextureLoad.Add (Resources.Load("ReplaceIcons/appearance/mouth/mouthMiddle"));mouthTextureLoad.Add (Resources.Load("ReplaceIcons/appearance/mouth/mouthThick"));mouthTextureLoad.Add (Resources.Load("ReplaceIcons/appearance/mouth/mouthBulge"));mouthTextures = mouthTextureLoad.ToBuiltin (typeof(Texture2D)) as Texture[];mouthStyleInt = GUILayout.SelectionGrid (mouthStyleInt, mouthTextures, mouthTextures.Length);switch (mouthStyleInt){case 0: MouthPresets.Normal(); break;case 1: MouthPresets.Small(); break;case 2: MouthPresets.Middle(); break;case 3: MouthPresets.Thick(); break;case 4: MouthPresets.Bulge(); break;default: break;}}
}
