/*
 * Draws hair style buttons for the girl or boy character and, on a click, swaps the scene hair
 * renderer's mesh and material for those of a prefab. GirlHair and BoyHair build parallel lists of
 * icons and prefabs, store the icons in the shared static fields and pass both lists to
 * ReplaceHair, which draws the row and does the swap. Index 0 pairs the common none icon with the
 * hair prefab kept in PlayerSet. The lists are reloaded on every GUI call.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class HairReplace : MonoBehaviour
{
	/// <summary>
	/// Holds icons only and is overwritten by whichever of GirlHair or BoyHair ran last.
	/// </summary>
	public static Texture[] hairTextures;	
	public static UnityScript.Lang.Array hairTextureLoad;
	
	//replace hair:
	public static void ReplaceHair ( string roleName ,   string path ,   string replaceObj ,   Texture[] textures ,   Transform[] prefabs ,   float buttonWidth )
	{
		Appearance.scrollButtonNum = textures.Length;	//set button for scrollView area	
		// The parts join into a path such as girl/hair, which GameObject.Find resolves as the
		// child hair of an object named girl; if nothing is found, go is null and a click throws.
		GameObject go = GameObject.Find(roleName+path+replaceObj);
		
		Mesh mesh = null;
		Material mat = null;
		//replace hair:
		GUILayout.BeginHorizontal();
		// textures and prefabs are paired by index, so prefabs must be at least as long as
		// textures or a click past its end throws.
		for (int i=0; i < textures.Length; i++) 
		{
			if(GUILayout.Button(textures[i], GUILayout.Width(buttonWidth), GUILayout.Height(buttonWidth)))
			{
				// Only the mesh and material come from the prefab, and sharedMesh assigns the
				// asset itself; the scene renderer keeps its own bones and other settings.
				mesh = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
				mat = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMaterial;
				
				((SkinnedMeshRenderer)go.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = mesh;
				((SkinnedMeshRenderer)go.GetComponent(typeof(SkinnedMeshRenderer))).material = mat;
			}
		}
		GUILayout.EndHorizontal();
		
	}
	public static void GirlHair ( float buttonWidth )
	{
		hairTextureLoad = new UnityScript.Lang.Array{ Resources.Load("GUIimages/icons/common/none"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle01"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle02"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle03"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle04"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle05"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle06"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle07"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle08"),
													 Resources.Load("ReplaceIcons/appearance/hair/female/hairStyle09") };		
		
		hairTextures = (Texture[])hairTextureLoad.ToBuiltin(typeof(Texture2D));
		
		// Order is positional, not by name: index 1 pairs icon hairStyle01 with prefab hair01, but
		// index 5 pairs hairStyle05 with hair00.
		Transform hair1 =PlayerSet.femaleHair;
		Transform hair2 =(Transform)Resources.Load("Prefab/hair/female/hair01",typeof(Transform));
		Transform hair3 =(Transform)Resources.Load("Prefab/hair/female/hair02",typeof(Transform));
		Transform hair4 =(Transform)Resources.Load("Prefab/hair/female/hair03",typeof(Transform));
		Transform hair5 =(Transform)Resources.Load("Prefab/hair/female/hair04",typeof(Transform));
		Transform hair6 =(Transform)Resources.Load("Prefab/hair/female/hair00",typeof(Transform));
		Transform hair7 =(Transform)Resources.Load("Prefab/hair/female/FBB_hair",typeof(Transform));
		Transform hair8 =(Transform)Resources.Load("Prefab/hair/female/SHQ_hair",typeof(Transform));
		Transform hair9 =(Transform)Resources.Load("Prefab/hair/female/YM_hair",typeof(Transform));
		Transform hair10 =(Transform)Resources.Load("Prefab/hair/female/LYF_hair",typeof(Transform));
		
		// Resources.Load with typeof(Transform) returns the prefab root's Transform, and
		// ReplaceHair looks for the SkinnedMeshRenderer on that root.
		Transform[] hairs = new Transform[]{ hair1 ,  hair2 ,  hair3 ,  hair4 ,  hair5 ,  hair6 ,  hair7 ,  hair8 ,  hair9 ,  hair10};
		
		ReplaceHair("girl", "/","hair", hairTextures, hairs , buttonWidth );
	}
	
	public static void BoyHair ( float buttonWidth )
	{
		hairTextureLoad = new UnityScript.Lang.Array{ Resources.Load("GUIimages/icons/common/none"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle01"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle02"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle03"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle04"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle05"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle06"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle07"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle08"),
													 Resources.Load("ReplaceIcons/appearance/hair/male/hairStyle09") };		
		
		hairTextures = (Texture[])hairTextureLoad.ToBuiltin(typeof(Texture2D));
		
		// Same layout as GirlHair with the male assets; index 0 uses PlayerSet.maleHair and index
		// 5 uses hair00.
		Transform hair1 = PlayerSet.maleHair;
		Transform hair2 = (Transform)Resources.Load("Prefab/hair/male/hair01",typeof(Transform));
		Transform hair3 = (Transform)Resources.Load("Prefab/hair/male/hair02",typeof(Transform));
		Transform hair4 = (Transform)Resources.Load("Prefab/hair/male/hair03",typeof(Transform));
		Transform hair5 = (Transform)Resources.Load("Prefab/hair/male/hair04",typeof(Transform));
		Transform hair6 = (Transform)Resources.Load("Prefab/hair/male/hair00",typeof(Transform));
		Transform hair7 = (Transform)Resources.Load("Prefab/hair/male/JXX_hair",typeof(Transform));
		Transform hair8 = (Transform)Resources.Load("Prefab/hair/male/LMH_hair",typeof(Transform));
		Transform hair9 = (Transform)Resources.Load("Prefab/hair/male/SZX_hair",typeof(Transform));
		Transform hair10 = (Transform)Resources.Load("Prefab/hair/male/hair05",typeof(Transform));
		
		Transform[] hairs = new Transform[]{ hair1 ,  hair2 ,  hair3 ,  hair4 ,  hair5 ,  hair6 ,  hair7 ,  hair8 ,  hair9 ,  hair10};
		
		
		ReplaceHair("boy", "/","hair", hairTextures, hairs , buttonWidth );
	}
}
