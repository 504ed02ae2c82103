/*
 * Draws a one-row grid of five nose-style icons and applies the NosePresets shape that matches the
 * selected icon.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NoseStyle : MonoBehaviour {

	[NonSerialized] public static Texture[] noseTextures;
	[NonSerialized] public static UnityScript.Lang.Array noseTextureLoad;
	[NonSerialized] public static int noseStyleInt;

	public static void ChangeNoseStyle(){
	noseTextureLoad = new UnityScript.Lang.Array();
		noseTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/nose/noseNormal"));
		noseTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/nose/noseUpturn"));
		noseTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/nose/noseHawk"));
		noseTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/nose/noseSnub"));
		noseTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/nose/noseGreek"));
		noseTextures = (Texture[]) noseTextureLoad.ToBuiltin(typeof(Texture2D));
		// noseStyleInt is static, so the choice persists between calls. Its default of 0 means
		// Normal is selected before any click.
		noseStyleInt = GUILayout.SelectionGrid (noseStyleInt, noseTextures, noseTextures.Length);
		
		System.Action[] noseActions={new System.Action(NosePresets.Normal), new System.Action(NosePresets.Upturn), new System.Action(NosePresets.Hawk), new System.Action(NosePresets.Snub), new System.Action(NosePresets.Greek) };

		// The selected preset runs on every call, not only when the choice changes. The icon order
		// and the action order must stay in step.
		for(int i=0;i<noseTextures.Length;i++){
			if(noseStyleInt==i) noseActions[i]();
		}
	}
}
