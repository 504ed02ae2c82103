/*
 * Draws a row of five face thumbnails with GUILayout and runs the FacePresets method at the
 * selected index. It must be called from an OnGUI pass.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class FaceStyle : MonoBehaviour
{
	[NonSerialized]
	public static Texture[] faceTextures;

	[NonSerialized]
	public static UnityScript.Lang.Array faceTextureLoad;

	[NonSerialized]
	public static int faceStyleInt;

	public static void ChangeFaceStyle()
	{
		// The textures are reloaded from Resources on every call.
		faceTextureLoad = new UnityScript.Lang.Array();
		faceTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/face/faceNormal"));
		faceTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/face/faceRound"));
		faceTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/face/faceSquare"));
		faceTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/face/faceTriangle"));
		faceTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/face/faceWidth"));
		faceTextures = (faceTextureLoad.ToBuiltin(typeof(Texture2D)) as Texture[]);
		// The grid index order must match the faceActions order.
		faceStyleInt = GUILayout.SelectionGrid(faceStyleInt, faceTextures, faceTextures.Length);
		System.Action[] faceActions = new System.Action[] { FacePresets.Normal, FacePresets.Round, FacePresets.Square, FacePresets.Triangle, FacePresets.Width };
		for (int i = 0; i < faceTextures.Length; i++)
		{
			// The chosen preset reruns on every GUI pass, not only when the selection changes.
			if (faceStyleInt == i)
			{
				faceActions[i].Invoke();
			}
		}
	}

	public virtual void Main()
	{
	}
}
