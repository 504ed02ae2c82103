/*
 * Draws a row of head-preset buttons for one avatar and, when a button is clicked, copies that
 * preset's head, hair, eyeflash and teeth meshes onto the avatar. FemaleHead and MaleHead load
 * icons and prefabs from Resources into parallel arrays, where index i in every array belongs to
 * the same preset. They then hand those arrays to ReplaceHead with the role name "girl" or "boy".
 * A click also writes the choice into shared static state: PlayerSet's hair and eyebrow fields,
 * SculpOnMesh's stack of mesh copies and its head index. Because drawing uses GUILayout, these
 * methods must run inside OnGUI.
 */
using UnityEngine;

[System.Serializable]
public class HeadReplace : MonoBehaviour
{
	/// <summary>
	/// Icons for whichever role was drawn last; FemaleHead or MaleHead replaces the array on every
	/// call.
	/// </summary>
	public static Texture[] headTextures;
	/// <summary>
	/// Untyped scratch list that collects the icons before they are converted into headTextures; it
	/// is replaced on each call.
	/// </summary>
	public static UnityScript.Lang.Array headTextureLoad;

	/// <summary>
	/// Each preset array is indexed by the button's position in textures, so heads, hairs,
	/// eyeflashs and teeths must list presets in the same order and hold at least textures.Length
	/// entries. The role object must have children named head, hair, eyeflash and teeth.
	/// </summary>
	public static void ReplaceHead(string roleName,Texture[] textures,Transform[] heads,Transform[] hairs,Transform[] eyeflashs,Transform[] teeths,float buttonWidth){
		// Publishes the number of buttons in this row: 6 from FemaleHead, 7 from MaleHead.
		Appearance.scrollButtonNum=textures.Length;
		// GameObject.Find treats "girl/head" as a hierarchy path, so the part is found under the
		// role object rather than by its bare name.
		GameObject head = GameObject.Find(roleName+"/head");
		GameObject hair = GameObject.Find(roleName+"/hair");
		GameObject eyeflash= GameObject.Find(roleName+"/eyeflash");
		GameObject teeth= GameObject.Find(roleName+"/teeth");
		Mesh headmesh = null;
		Texture eyebrow=null;
		GUILayout.BeginHorizontal();
		for(int i=0;i<textures.Length;i++){
		  // Each button is a square icon buttonWidth on a side. Button returns true only on the
		  // frame it is clicked, so the swap below runs once per click.
		  if(GUILayout.Button(textures[i],GUILayout.Width(buttonWidth),GUILayout.Height(buttonWidth))){
			// The head mesh is kept in a local because it is both assigned to the renderer and
			// cloned further down.
			headmesh=heads[i].GetComponent<SkinnedMeshRenderer>().sharedMesh;
			head.GetComponent<SkinnedMeshRenderer>().sharedMesh=headmesh;
			hair.GetComponent<SkinnedMeshRenderer>().sharedMesh=hairs[i].GetComponent<SkinnedMeshRenderer>().sharedMesh;
			// Hair and teeth take the preset's material as well as its mesh, while the eyeflash
			// part keeps its own material.
			hair.GetComponent<SkinnedMeshRenderer>().material=hairs[i].GetComponent<SkinnedMeshRenderer>().sharedMaterial;
			eyeflash.GetComponent<SkinnedMeshRenderer>().sharedMesh=eyeflashs[i].GetComponent<SkinnedMeshRenderer>().sharedMesh;
			teeth.GetComponent<SkinnedMeshRenderer>().sharedMesh=teeths[i].GetComponent<SkinnedMeshRenderer>().sharedMesh;
			teeth.GetComponent<SkinnedMeshRenderer>().material=teeths[i].GetComponent<SkinnedMeshRenderer>().sharedMaterial;
			// Only the shown role's default hair follows its head.
			if(roleName=="boy")
				PlayerSet.maleHair=hairs[i];
			else
				PlayerSet.femaleHair=hairs[i];
			// The eyebrow is read from the preset's material and written onto the avatar's shared
			// head material, so it stays in step with the chosen head even though the head
			// material itself is not swapped. FeatureSet rewrites the material from
			// PlayerSet.eyebrow every frame, so the choice is kept there too.
			eyebrow=heads[i].GetComponent<SkinnedMeshRenderer>().sharedMaterial.GetTexture("_Eyebrow");
			head.GetComponent<SkinnedMeshRenderer>().sharedMaterial.SetTexture("_Eyebrow", eyebrow);
			PlayerSet.eyebrow=eyebrow;
			PlayerSet.eyebrowDefault=eyebrow;
			// 实列化一个新的mesh，放入栈中
			Mesh headMeshOfOriginal=(Mesh)Object.Instantiate(headmesh);
			// Clone names carry "(Clone)", so this strips it and appends the preset index: a mesh
			// named "face" cloned for i = 5 becomes "face5".
			headMeshOfOriginal.name=headMeshOfOriginal.name.Replace("(Clone)",string.Empty)+i;
			SculpOnMesh.meshOfOriginals.Push(headMeshOfOriginal);
			// The renderer keeps the shared asset mesh, while the collider uses the copy that was
			// pushed onto the stack.
			head.GetComponent<MeshCollider>().mesh=headMeshOfOriginal;
			// 头发
			Mesh hairMeshOfOriginal=(Mesh)Object.Instantiate(hairs[i].GetComponent<SkinnedMeshRenderer>().sharedMesh);
			hairMeshOfOriginal.name=hairMeshOfOriginal.name.Replace("(Clone)",string.Empty)+i;
			SculpOnMesh.meshOfOriginals.Push(hairMeshOfOriginal);
			hair.GetComponent<MeshCollider>().mesh=hairMeshOfOriginal;
			// Records which preset was clicked last, by its index in the arrays.
			SculpOnMesh.headIndex=i;
		   }
		}
		// Closes the row opened before the loop; the Begin and End calls must stay paired for
		// GUILayout to lay out correctly.
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Rebuilds all six female presets on every call and then draws their buttons.
	/// </summary>
	public static void FemaleHead(float buttonWidth){
		// A fresh list on each call stops icons from adding up across repeated calls.
		headTextureLoad = new UnityScript.Lang.Array();
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/default"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/FBB"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/SHQ"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/YM"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/LYF"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/female/cartoon/SQ"));
		// The list is converted to a typed array in the order the icons were added. That order
		// defines each button's index.
		headTextures = (Texture[])headTextureLoad.ToBuiltin(typeof(Texture2D));

		Transform head00 = (Transform)Resources.Load("Prefab/head/female/default",typeof(Transform));
		Transform head01 = (Transform)Resources.Load("Prefab/head/female/FBB",typeof(Transform));
		Transform head02 = (Transform)Resources.Load("Prefab/head/female/SHQ",typeof(Transform));
		Transform head03 = (Transform)Resources.Load("Prefab/head/female/YM",typeof(Transform));
		Transform head04 = (Transform)Resources.Load("Prefab/head/female/LYF",typeof(Transform));
		Transform head05 = (Transform)Resources.Load("Prefab/head/female/cartoon/SQ",typeof(Transform));
		// Heads must follow the icon order exactly, because ReplaceHead uses one index for every
		// array.
		Transform[] heads = new Transform[6]{
			head00,
			head01,
			head02,
			head03,
			head04,
			head05
		};

		// Hair prefabs are paired with heads by position, so entry i is the hair that comes with
		// head i.
		Transform hair00 = (Transform)Resources.Load("Prefab/hair/female/hair00",typeof(Transform));
		Transform hair01 = (Transform)Resources.Load("Prefab/hair/female/FBB_hair",typeof(Transform));
		Transform hair02 = (Transform)Resources.Load("Prefab/hair/female/SHQ_hair",typeof(Transform));
		Transform hair03 = (Transform)Resources.Load("Prefab/hair/female/YM_hair",typeof(Transform));
		Transform hair04 = (Transform)Resources.Load("Prefab/hair/female/LYF_hair",typeof(Transform));
		Transform hair05 = (Transform)Resources.Load("Prefab/hair/female/cartoon/SQ_hair",typeof(Transform));
		Transform[] hairs = new Transform[6]{
			hair00,
			hair01,
			hair02,
			hair03,
			hair04,
			hair05
		};

		// Eyeflash prefabs follow the same order as the heads.
		Transform eyeflash00 = (Transform)Resources.Load("Prefab/eyeflash/female/default",typeof(Transform));
		Transform eyeflash01 = (Transform)Resources.Load("Prefab/eyeflash/female/FBB_eyeflash",typeof(Transform));
		Transform eyeflash02 = (Transform)Resources.Load("Prefab/eyeflash/female/SHQ_eyeflash",typeof(Transform));
		Transform eyeflash03 = (Transform)Resources.Load("Prefab/eyeflash/female/YM_eyeflash",typeof(Transform));
		Transform eyeflash04 = (Transform)Resources.Load("Prefab/eyeflash/female/LYF_eyeflash",typeof(Transform));
		Transform eyeflash05 = (Transform)Resources.Load("Prefab/eyeflash/female/cartoon/SQ_eyeflash",typeof(Transform));
		Transform[] eyeflashs = new Transform[6]{
			eyeflash00,
			eyeflash01,
			eyeflash02,
			eyeflash03,
			eyeflash04,
			eyeflash05
		};

		// The first five presets all load the same default teeth prefab; only index 5 has its own
		// teeth.
		Transform teeth00 = (Transform)Resources.Load("Prefab/teeth/female/default_teeth",typeof(Transform));
		Transform teeth01 = (Transform)Resources.Load("Prefab/teeth/female/default_teeth",typeof(Transform));
		Transform teeth02 = (Transform)Resources.Load("Prefab/teeth/female/default_teeth",typeof(Transform));
		Transform teeth03 = (Transform)Resources.Load("Prefab/teeth/female/default_teeth",typeof(Transform));
		Transform teeth04 = (Transform)Resources.Load("Prefab/teeth/female/default_teeth",typeof(Transform));
		Transform teeth05 = (Transform)Resources.Load("Prefab/teeth/female/SQ_teeth",typeof(Transform));
		Transform[] teeths = new Transform[6]{
			teeth00,
			teeth01,
			teeth02,
			teeth03,
			teeth04,
			teeth05
		};

		// The "girl" role both selects the scene object and sends the hair choice to
		// PlayerSet.femaleHair.
		ReplaceHead("girl",headTextures,heads,hairs,eyeflashs,teeths,buttonWidth);
	}

	/// <summary>
	/// Same layout as FemaleHead, with seven presets; the last two come from the cartoon folders.
	/// </summary>
	public static void MaleHead (float buttonWidth){
		headTextureLoad = new UnityScript.Lang.Array();
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/default"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/ZRF"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/JXX"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/LMH"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/SZX"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/cartoon/FXG"));
		headTextureLoad.Add(Resources.Load("ReplaceIcons/appearance/head/male/cartoon/JZE"));
		headTextures = (Texture[])headTextureLoad.ToBuiltin(typeof(Texture2D));

		Transform head00 = (Transform)Resources.Load("Prefab/head/male/default",typeof(Transform));
		Transform head01 = (Transform)Resources.Load("Prefab/head/male/ZRF",typeof(Transform));
		Transform head02 = (Transform)Resources.Load("Prefab/head/male/JXX",typeof(Transform));
		Transform head03 = (Transform)Resources.Load("Prefab/head/male/LMH",typeof(Transform));
		Transform head04 = (Transform)Resources.Load("Prefab/head/male/SZX",typeof(Transform));
		Transform head05 = (Transform)Resources.Load("Prefab/head/male/cartoon/FXG",typeof(Transform));
		Transform head06 = (Transform)Resources.Load("Prefab/head/male/cartoon/JZE",typeof(Transform));
		Transform[] heads = new Transform[7]{
			head00,
			head01,
			head02,
			head03,
			head04,
			head05,
			head06
		};

		Transform hair00 = (Transform)Resources.Load("Prefab/hair/male/hair00",typeof(Transform));
		Transform hair01 = (Transform)Resources.Load("Prefab/hair/male/ZRF_hair",typeof(Transform));
		Transform hair02 = (Transform)Resources.Load("Prefab/hair/male/JXX_hair",typeof(Transform));
		Transform hair03 = (Transform)Resources.Load("Prefab/hair/male/LMH_hair",typeof(Transform));
		Transform hair04 = (Transform)Resources.Load("Prefab/hair/male/SZX_hair",typeof(Transform));
		Transform hair05 = (Transform)Resources.Load("Prefab/hair/male/cartoon/FXG_hair",typeof(Transform));
		Transform hair06 = (Transform)Resources.Load("Prefab/hair/male/cartoon/JZE_hair",typeof(Transform));
		Transform[] hairs = new Transform[7]{
			hair00,
			hair01,
			hair02,
			hair03,
			hair04,
			hair05,
			hair06
		};

		Transform eyeflash00 = (Transform)Resources.Load("Prefab/eyeflash/male/default",typeof(Transform));
		Transform eyeflash01 = (Transform)Resources.Load("Prefab/eyeflash/male/ZRF_eyeflash",typeof(Transform));
		Transform eyeflash02 = (Transform)Resources.Load("Prefab/eyeflash/male/JXX_eyeflash",typeof(Transform));
		Transform eyeflash03 = (Transform)Resources.Load("Prefab/eyeflash/male/LMH_eyeflash",typeof(Transform));
		Transform eyeflash04 = (Transform)Resources.Load("Prefab/eyeflash/male/SZX_eyeflash",typeof(Transform));
		Transform eyeflash05 = (Transform)Resources.Load("Prefab/eyeflash/male/cartoon/FXG_eyeflash",typeof(Transform));
		Transform eyeflash06 = (Transform)Resources.Load("Prefab/eyeflash/male/cartoon/JZE_eyeflash",typeof(Transform));
		Transform[] eyeflashs = new Transform[7]{
			eyeflash00,
			eyeflash01,
			eyeflash02,
			eyeflash03,
			eyeflash04,
			eyeflash05,
			eyeflash06
		};

		// Indices 0 to 4 share the default teeth, while 5 and 6 each load their own.
		Transform teeth00 = (Transform)Resources.Load("Prefab/teeth/male/default_teeth",typeof(Transform));
		Transform teeth01 = (Transform)Resources.Load("Prefab/teeth/male/default_teeth",typeof(Transform));
		Transform teeth02 = (Transform)Resources.Load("Prefab/teeth/male/default_teeth",typeof(Transform));
		Transform teeth03 = (Transform)Resources.Load("Prefab/teeth/male/default_teeth",typeof(Transform));
		Transform teeth04 = (Transform)Resources.Load("Prefab/teeth/male/default_teeth",typeof(Transform));
		Transform teeth05 = (Transform)Resources.Load("Prefab/teeth/male/FXG_teeth",typeof(Transform));
		Transform teeth06 = (Transform)Resources.Load("Prefab/teeth/male/JZE_teeth",typeof(Transform));
		Transform[] teeths = new Transform[7]{
			teeth00,
			teeth01,
			teeth02,
			teeth03,
			teeth04,
			teeth05,
			teeth06
		};

		// The "boy" role selects that scene object and sends the hair choice to
		// PlayerSet.maleHair.
		ReplaceHead("boy",headTextures,heads,hairs,eyeflashs,teeths,buttonWidth);
	}
}
