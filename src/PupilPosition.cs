/*
 * Draws a centered row of five round repeat buttons that move the eye material's _Pupil texture
 * offset or reset it to zero. The static offsetH and offsetV keep their step changes across calls.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PupilPosition : MonoBehaviour {

	[NonSerialized] public static Texture[] pupilControlTextures;
	[NonSerialized] public static UnityScript.Lang.Array pupilControlTextureLoad;
	[NonSerialized] public static float offsetH;
	[NonSerialized] public static float offsetV;

	public static void PupilPositionAjust(int PY, float offsetX, float offsetY){
		// Texture order fixes the button order: 0 upper, 1 lower, 2 center, 3 inner, 4 outer.
		pupilControlTextureLoad = new UnityScript.Lang.Array();
		pupilControlTextureLoad.Add(Resources.Load("GUIimages/icons/common/pupil/pupilUpper"));
		pupilControlTextureLoad.Add(Resources.Load("GUIimages/icons/common/pupil/pupilLower"));
		pupilControlTextureLoad.Add(Resources.Load("GUIimages/icons/common/pupil/pupilCenter"));
		pupilControlTextureLoad.Add(Resources.Load("GUIimages/icons/common/pupil/pupilInner"));
		pupilControlTextureLoad.Add(Resources.Load("GUIimages/icons/common/pupil/pupilOuter"));
		pupilControlTextures = (Texture[]) pupilControlTextureLoad.ToBuiltin(typeof(Texture2D));

		// An active object named "eyes" with a renderer is required here.
		GameObject EyeObject = GameObject.Find("eyes"); //Eyes material 
		Material mat = EyeObject.renderer.material;
		
		MyGUISkin.SetGUISkin();
		//this is the pupil moving area palet
		Rect screenRect = new Rect((MyGUI.screenWidth-(pupilControlTextures.Length*64+20))/2, PY,pupilControlTextures.Length*64+20,64);
		GUIStyle circleButtonStyle = GUI.skin.GetStyle("CircleButton");			
		
		GUILayout.BeginArea(screenRect);
		GUILayout.BeginHorizontal ();
		// RepeatButton returns true on each GUI pass while held, so every pass steps the offset by
		// 0.001 and then writes the caller's offsetX and offsetY to _Pupil.
		if(GUILayout.RepeatButton(pupilControlTextures[0],circleButtonStyle)){
			offsetV-=0.001f;
			mat.SetTextureOffset("_Pupil", new Vector2(offsetX,offsetY));
		}
		GUILayout.Space(5);
		
		if(GUILayout.RepeatButton(pupilControlTextures[1],circleButtonStyle)){
			offsetV+=0.001f;
			mat.SetTextureOffset("_Pupil", new Vector2(offsetX,offsetY));
		}
		GUILayout.Space(5);
		
		// The center button zeroes both static offsets and both parameters, then sets _Pupil to
		// (0, 0).
		if(GUILayout.RepeatButton(pupilControlTextures[2],circleButtonStyle)){
			offsetH=0;
			offsetV=0;
			offsetX=0;
			offsetY=0;
			mat.SetTextureOffset("_Pupil", new Vector2(0,0));
		}
		GUILayout.Space(5);
		
		if(GUILayout.RepeatButton(pupilControlTextures[3],circleButtonStyle)){
			offsetH-=0.001f;
			mat.SetTextureOffset("_Pupil", new Vector2(offsetX,offsetY));
		}
		
		if(GUILayout.RepeatButton(pupilControlTextures[4],circleButtonStyle)){
			offsetH+=0.001f;
			mat.SetTextureOffset("_Pupil", new Vector2(offsetX,offsetY));
		}
		GUILayout.Space(5);
		GUILayout.EndHorizontal ();
		GUILayout.EndArea();
	}

}
