/*
 * Fills a static texture array with a "none" icon and six boy or girl body icons, then draws them
 * as an IMGUI selection grid whose selected index chooses a PhysiquePresets method to run.
 * displayGirls or displayBoys must run before ChangePhysiqueStyle, which in turn must be called
 * from OnGUI. The selection is kept in a static field, so it persists across calls.
 */
using UnityEngine;

[System.Serializable]
public class PhysiqueStyle 
{
	/// <summary>
	/// -1 selects no grid cell, so the loop in ChangePhysiqueStyle calls no preset until the user
	/// clicks one.
	/// </summary>
	[System.NonSerialized]
	public static int physicStyleInt=-1;
	[System.NonSerialized]
	public static Texture[] roleTextures;
	[System.NonSerialized]
	public static UnityScript.Lang.Array roleTextureLoad;

	public static void displayGirls()
	{
		// The array is rebuilt on every call so that roleTextures always holds seven entries;
		// ChangePhysiqueStyle uses that count as the column count, which gives a single row.
		roleTextureLoad=new UnityScript.Lang.Array();

		roleTextureLoad.Add(Resources.Load("GUIimages/icons/common/none"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl01"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl02"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl03"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl04"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl05"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/girls/girl06"));

		roleTextures=roleTextureLoad.ToBuiltin(typeof(Texture2D)) as Texture[];
	}

	public static void displayBoys()
	{
		roleTextureLoad=new UnityScript.Lang.Array();
		roleTextureLoad.Add(Resources.Load("GUIimages/icons/common/none"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy01"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy02"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy03"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy04"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy05"));
		roleTextureLoad.Add(Resources.Load("ReplaceIcons/physique/boys/boy06"));

		roleTextures=roleTextureLoad.ToBuiltin(typeof(Texture2D)) as Texture[];
	}

	public static void ChangePhysiqueStyle()
	{
		physicStyleInt=GUILayout.SelectionGrid(physicStyleInt,roleTextures,roleTextures.Length);
		System.Action[] physiqueActions=null;
		// The preset array is chosen from loadRoleName, not from which display method filled
		// roleTextures; any value other than "boy" gets the girl presets.
		if(PlayerSet.loadRoleName=="boy")
			physiqueActions=new System.Action[]{
				PhysiquePresets.Normal,
				PhysiquePresets.LongWaist,
				PhysiquePresets.LongLeg,
				PhysiquePresets.ShortFat,
				PhysiquePresets.ShortThin,
				PhysiquePresets.CartoonThin,
				PhysiquePresets.CartoonFat
			};
		else
			physiqueActions=new System.Action[]{
				PhysiquePresets.Normal,
					PhysiquePresets.LongWaistOfGirl,
					PhysiquePresets.LongLegOfGirl,
					PhysiquePresets.ShortFatOfGirl,
					PhysiquePresets.ShortThinOfGirl,
					PhysiquePresets.CartoonThinOfGirl,
					PhysiquePresets.CartoonFatOfGirl
			};
		// physiqueActions must keep the same order and length as roleTextures. Cell i applies
		// physiqueActions[i], so cell 0 ("none") applies Normal.
		for (int i = 0; i < roleTextures.Length; ++i)
		{
			// The selected preset runs on every call for as long as its cell stays selected, not
			// only on the click; -1, or any index outside 0–6, runs nothing.
			if (physicStyleInt == i)
				physiqueActions[i]();
		}
	}
}
