using UnityEngine;
using System;

/// <summary>
/// Expression icons of the 表情 tab; the picked index applies its ExpressionPresets preset.
/// </summary>
[System.Serializable]
public class ExpressionChange : MonoBehaviour {

	[NonSerialized] public static Texture[] expressionTextures;
	[NonSerialized] public static UnityScript.Lang.Array expressionTextureLoad;
	// -1: no expression picked.
	[NonSerialized] public static int expressionStyleInt = -1;

	/// <summary>
	/// Meant to run inside OnGUI. Like the face and nose grids, the picked preset is reapplied on
	/// every pass.
	/// </summary>
	public static void ChangeExpressionStyle(){
		expressionTextureLoad = new UnityScript.Lang.Array();
		// The load order must match the order of expressionActions.
		expressionTextureLoad.Add(Resources.Load("ReplaceIcons/deportment/expression/expressionNormal"));
		expressionTextureLoad.Add(Resources.Load("ReplaceIcons/deportment/expression/expressionHappy"));
		expressionTextureLoad.Add(Resources.Load("ReplaceIcons/deportment/expression/expressionAnger"));
		expressionTextureLoad.Add(Resources.Load("ReplaceIcons/deportment/expression/expressionSorrow"));
		expressionTextureLoad.Add(Resources.Load("ReplaceIcons/deportment/expression/expressionLaugh"));
		expressionTextures = (Texture[]) expressionTextureLoad.ToBuiltin(typeof(Texture2D));
		expressionStyleInt = GUILayout.SelectionGrid (expressionStyleInt, expressionTextures, expressionTextures.Length);

		System.Action[] expressionActions={new System.Action(ExpressionPresets.Normal), new System.Action(ExpressionPresets.Happy), new System.Action(ExpressionPresets.Anger), new System.Action(ExpressionPresets.Sorrow), new System.Action(ExpressionPresets.Laugh) };

		for(int i=0;i<expressionTextures.Length;i++){
			if(expressionStyleInt==i) expressionActions[i]();
		}
	}
}
