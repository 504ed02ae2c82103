using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// All members are static, so callers use the class directly and the fields below are one shared
/// state for every caller.
/// </summary>
[Serializable]
public class AttireReplace : MonoBehaviour
{
    /// <summary>
    /// Icons for the suit grid, rebuilt from suitTextureLoad on every GirlSuit or BoySuit call; the
    /// grid shows one button per entry.
    /// </summary>
    [NonSerialized] public static Texture[] suitTextures;
    /// <summary>
    /// Collects the Resources.Load results before ToBuiltin converts them into suitTextures; a
    /// fresh array is made each call, so entries never pile up across calls.
    /// </summary>
    [NonSerialized] public static UnityScript.Lang.Array suitTextureLoad;
    [NonSerialized] public static UnityScript.Lang.Array onlineStoreSite;

    /// <summary>
    /// Upper-garment icons, filled through upperGarmentTextureLoad with the same load-then-convert
    /// steps as the suit fields.
    /// </summary>
    [NonSerialized] public static Texture[] upperGarmentTextures;
    [NonSerialized] public static UnityScript.Lang.Array upperGarmentTextureLoad;

    /// <summary>
    /// Lower-garment icons, rebuilt on each GirlLowerGarment or BoyLowerGarment call.
    /// </summary>
    [NonSerialized] public static Texture[] lowerGarmentTextures;
    [NonSerialized] public static UnityScript.Lang.Array lowerGarmentTextureLoad;

    /// <summary>
    /// One-piece icons; the boy set has three entries and the girl set five, so the grid size
    /// depends on which method ran last.
    /// </summary>
    [NonSerialized] public static Texture[] onePieceTextures;
    [NonSerialized] public static UnityScript.Lang.Array onePieceTextureLoad;

    /// <summary>
    /// Shoe icons, rebuilt on each GirlShoes or BoyShoes call.
    /// </summary>
    [NonSerialized] public static Texture[] shoeTextures;
    [NonSerialized] public static UnityScript.Lang.Array shoeTextureLoad;

    /// <summary>
    /// As a static int it starts at 0, so the first tone is selected and applied from the first
    /// SkinTone call until another is clicked.
    /// </summary>
    [NonSerialized] public static int skinToneInt;
    /// <summary>
    /// Skin-tone icons; their count also sets the grid's row width and the loop bound in SkinTone.
    /// </summary>
    [NonSerialized] public static Texture[] skinToneTextures;
    [NonSerialized] public static UnityScript.Lang.Array skinToneTextureLoad;

    /// <summary>
    /// Selected grid slot per picker, kept between GUI calls so both the highlight and the applied
    /// item survive; -1 means no slot, which SelectionGrid shows with no button pressed and which
    /// matches no loop index, so nothing is replaced.
    /// </summary>
    [NonSerialized] public static int upperGarmentIndex = -1;
    [NonSerialized] public static int lowerGarmentIndex = -1;
    [NonSerialized] public static int onepieceIndex = -1;
    /// <summary>
    /// Only ReplaceEquip reads and writes this index, and ReplaceSuit does not clear it, so a
    /// chosen shoe stays applied when a suit is picked.
    /// </summary>
    [NonSerialized] public static int shoeIndex = -1;

    /// <summary>
    /// Applies a two-part outfit: slot i supplies prefabsUpper[i] and prefabsLower[i], whose meshes
    /// and materials go onto the upper and lower targets. Both prefab arrays and onlineStoreSite
    /// need at least as many entries as textures, or indexing by i throws.
    /// </summary>
    public static void ReplaceSuit(string roleName, string path, string replaceObjUpper, string replaceObjLower, Texture[] textures, Transform[] prefabsUpper, Transform[] prefabsLower, UnityScript.Lang.Array onlineStoreSite)
    {
        // Starting from -1 on every call means the grid never keeps a selection and returns a slot
        // only on the GUI pass where a button is clicked, so the suit is applied once per click
        // rather than on every call.
        var index = -1;
        // Five buttons per row; with five icons that is a single row.
        index = GUILayout.SelectionGrid(index, textures, 5);

        // Walks every slot but acts only where i equals the returned index; with index -1 no
        // iteration matches and the scene is left untouched.
        for (var i = 0; i < textures.Length; i++)
        {
            // The path is a plain concatenation, e.g. "girl" + "/attire/clothes/" + "upperGarment"
            // gives girl/attire/clothes/upperGarment. GameObject.Find returns null when no active
            // object matches, and the GetComponent calls below would then throw.
            var replaceTargetUpper = GameObject.Find(roleName + path + replaceObjUpper);
            var replaceTargetLower = GameObject.Find(roleName + path + replaceObjLower);

            // Declared inside the loop, so they carry values only within the matching iteration.
            Mesh meshU = null;
            Mesh meshL = null;
            Material matU = null;
            Material matL = null;

            if (index == i)
            {
                // Reads sharedMesh and sharedMaterial from the prefab asset without instantiating
                // it; the target must carry both a SkinnedMeshRenderer and a MeshCollider, since
                // each cast result is used directly.
                meshU = ((SkinnedMeshRenderer)prefabsUpper[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
                matU = ((SkinnedMeshRenderer)prefabsUpper[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMaterial;
                ((SkinnedMeshRenderer)replaceTargetUpper.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = meshU;
                ((SkinnedMeshRenderer)replaceTargetUpper.GetComponent(typeof(SkinnedMeshRenderer))).material = matU;
                ((MeshCollider)replaceTargetUpper.GetComponent(typeof(MeshCollider))).sharedMesh = meshU;

                // The lower part uses the same slot i, so upper and lower always come from the
                // same suit number.
                meshL = ((SkinnedMeshRenderer)prefabsLower[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
                matL = ((SkinnedMeshRenderer)prefabsLower[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMaterial;
                ((SkinnedMeshRenderer)replaceTargetLower.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = meshL;
                ((SkinnedMeshRenderer)replaceTargetLower.GetComponent(typeof(SkinnedMeshRenderer))).material = matL;

                ((MeshCollider)replaceTargetLower.GetComponent(typeof(MeshCollider))).sharedMesh = meshL;

                // Casting the entry to string lets null through, so suits without a link set
                // RoleAttire.onlineStoreSite to null.
                RoleAttire.onlineStoreSite = (string)onlineStoreSite[i];

                // Clearing these indices un-highlights the separate garment grids and keeps
                // ReplaceAttire from reapplying an earlier upper, lower or one-piece choice over
                // the new suit on its next call.
                upperGarmentIndex = -1;
                lowerGarmentIndex = -1;
                onepieceIndex = -1;
            }
        }
    }

    /// <summary>
    /// Applies one garment from a single-part picker. The flags are tested in order upper, then
    /// lower, else one-piece, so isOnePiece is never read: any call with the first two flags false
    /// drives onepieceIndex.
    /// </summary>
    public static void ReplaceAttire(string roleName, string path, string replaceObj, Texture[] textures, Transform[] prefabs, bool isUpperGarment, bool isLowerGarment, bool isOnePiece, UnityScript.Lang.Array onlineStoreSite)
    {
        // Held as object, so the chosen int is boxed and compared below through
        // RuntimeServices.EqualityOperator.
        object index = null;
        if (isUpperGarment)
        {
            // Feeding the static index back in keeps the grid's selection; SelectionGrid returns
            // it unchanged until another button is clicked.
            upperGarmentIndex = GUILayout.SelectionGrid(upperGarmentIndex, textures, 5);
            index = upperGarmentIndex;
        }
        else if (isLowerGarment)
        {
            lowerGarmentIndex = GUILayout.SelectionGrid(lowerGarmentIndex, textures, 5);
            index = lowerGarmentIndex;
        }
        else
        {
            onepieceIndex = GUILayout.SelectionGrid(onepieceIndex, textures, 5);
            index = onepieceIndex;
        }
        // Because the index persists, the matching slot is reapplied on every call, not only on
        // the click; e.g. upperGarmentIndex 2 copies prefabs[2]'s mesh and material onto the
        // target each time.
        for (var i = 0; i < textures.Length; i++)
        {
            // Looked up again in each iteration, but a missing target only matters in the matching
            // iteration, where GetComponent on null throws.
            var replaceTarget = GameObject.Find(roleName + path + replaceObj);
            Mesh mesh = null;
            Material mat = null;
            // Compares the boxed int with i by value, so index 2 matches i = 2 and index -1
            // matches no slot.
            if (RuntimeServices.EqualityOperator(index, i))
            {
                // Same copy as in ReplaceSuit: the prefab's shared mesh and material go onto the
                // target's renderer, and the mesh also onto its MeshCollider.
                mesh = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
                mat = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMaterial;
                ((SkinnedMeshRenderer)replaceTarget.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = mesh;
                ((SkinnedMeshRenderer)replaceTarget.GetComponent(typeof(SkinnedMeshRenderer))).material = mat;
                ((MeshCollider)replaceTarget.GetComponent(typeof(MeshCollider))).sharedMesh = mesh;

                // Null entries pass through the cast, clearing RoleAttire.onlineStoreSite for
                // slots with no link.
                RoleAttire.onlineStoreSite = (string)onlineStoreSite[i];
            }
        }
    }

    /// <summary>
    /// Applies an item chosen from a grid driven by the static shoeIndex. With isShoes true it also
    /// sets RoleAttire.toFlattieWeight, toHighheelWeight and the target's MeshCollider; with it
    /// false only the renderer mesh and material change.
    /// </summary>
    public static void ReplaceEquip(string roleName, string path, string replaceObj, Texture[] textures, Transform[] prefabs, bool isShoes, UnityScript.Lang.Array onlineStoreSite)
    {
        // The persistent index keeps the chosen shoe highlighted across calls.
        shoeIndex = GUILayout.SelectionGrid(shoeIndex, textures, 5);

        for (var i = 0; i < textures.Length; i++)
        {
            var replaceTarget = GameObject.Find(roleName + path + replaceObj);
            Mesh mesh = null;
            Material mat = null;
            // Matches on every call while a shoe stays selected, so the swap and weights are
            // reapplied each time.
            if (shoeIndex == i)
            {
                mesh = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh;
                mat = ((SkinnedMeshRenderer)prefabs[i].GetComponent(typeof(SkinnedMeshRenderer))).sharedMaterial;
                ((SkinnedMeshRenderer)replaceTarget.GetComponent(typeof(SkinnedMeshRenderer))).sharedMesh = mesh;
                ((SkinnedMeshRenderer)replaceTarget.GetComponent(typeof(SkinnedMeshRenderer))).material = mat;

                // Store link for the slot, or null where the list holds none.
                RoleAttire.onlineStoreSite = (string)onlineStoreSite[i];

                // The collider update sits inside this branch, so a target without a MeshCollider
                // only works when isShoes is false.
                if (isShoes)
                {
                    // Both tables are indexed by slot and hold five entries, so more than five
                    // icons would make index 5 throw; slot 1 gives toFlattieWeight 1 and
                    // toHighheelWeight 0, while slot 0 gives 0 and 0.8.
                    RoleAttire.toFlattieWeight = new float[] { 0, 1, 0, 1, 1 }[i];
                    RoleAttire.toHighheelWeight = new float[] { 0.8f, 0, 0.8f, 0, 0 }[i];
                    ((MeshCollider)replaceTarget.GetComponent(typeof(MeshCollider))).sharedMesh = mesh;
                }
            }
        }
    }

    /// <summary>
    /// Reloads the five girl suit icons and the paired upper and lower prefabs on every call, then
    /// runs the suit grid. Resources.Load returns null for a path with no asset, and a null prefab
    /// throws only when its slot is picked.
    /// </summary>
    public static void GirlSuit()
    {
        suitTextureLoad = new UnityScript.Lang.Array();
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/girl/suit01"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/girl/suit02"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/girl/suit03"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/girl/suit04"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/girl/suit05"));
        // ToBuiltin builds a Texture2D[] from the loaded objects; Texture2D derives from Texture,
        // so the cast to Texture[] succeeds through array covariance.
        suitTextures = (Texture[])suitTextureLoad.ToBuiltin(typeof(Texture2D));

        // Five nulls, one per suit slot, so picking any girl suit sets RoleAttire.onlineStoreSite
        // to null.
        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);

        var prefabUpper01 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit01UG", typeof(Transform));
        var prefabUpper02 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit02UG", typeof(Transform));
        var prefabUpper03 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit03UG", typeof(Transform));
        var prefabUpper04 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit04UG", typeof(Transform));
        var prefabUpper05 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit05UG", typeof(Transform));
        // Array order is slot order: grid button i maps to prefabsUpper[i] and prefabsLower[i],
        // the 01 asset being slot 0.
        var prefabsUpper = new Transform[] { prefabUpper01, prefabUpper02, prefabUpper03, prefabUpper04, prefabUpper05 };
        var prefabLower01 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit01LG", typeof(Transform));
        var prefabLower02 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit02LG", typeof(Transform));
        var prefabLower03 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit03LG", typeof(Transform));
        var prefabLower04 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit04LG", typeof(Transform));
        var prefabLower05 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofGirl/suit05LG", typeof(Transform));
        var prefabsLower = new Transform[] { prefabLower01, prefabLower02, prefabLower03, prefabLower04, prefabLower05 };
        // The targets resolve to girl/attire/clothes/upperGarment and
        // girl/attire/clothes/lowerGarment.
        ReplaceSuit("girl", "/attire/clothes/", "upperGarment", "lowerGarment", suitTextures, prefabsUpper, prefabsLower, onlineStoreSite);
    }

    /// <summary>
    /// Same steps as GirlSuit with boy assets and root "boy"; here slot 0 has no store link and
    /// slots 1 to 4 each carry one.
    /// </summary>
    public static void BoySuit()
    {
        suitTextureLoad = new UnityScript.Lang.Array();
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/boy/suit01"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/boy/suit02"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/boy/suit03"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/boy/suit04"));
        suitTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/suit/boy/suit05"));
        suitTextures = (Texture[])suitTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230r.1.14.359.u9E7C2&id=38823971704&ns=1#detail");
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.305.VSnNJm&id=38323416997");
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230r.1.14.55.ljoiKD&id=40307942231&ns=1#detail");
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.17.Ep8Uhp&id=14044806115&ad_id=&am_id=&cm_id=140105335569ed55e27b&pm_id=");

        var prefabUpper01 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit01UG", typeof(Transform));
        var prefabUpper02 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit02UG", typeof(Transform));
        var prefabUpper03 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit03UG", typeof(Transform));
        var prefabUpper04 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit04UG", typeof(Transform));
        var prefabUpper05 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit05UG", typeof(Transform));
        var prefabsUpper = new Transform[] { prefabUpper01, prefabUpper02, prefabUpper03, prefabUpper04, prefabUpper05 };
        var prefabLower01 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit01LG", typeof(Transform));
        var prefabLower02 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit02LG", typeof(Transform));
        var prefabLower03 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit03LG", typeof(Transform));
        var prefabLower04 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit04LG", typeof(Transform));
        var prefabLower05 = (Transform)Resources.Load("Prefab/attire/clothes/suit/ofBoy/suit05LG", typeof(Transform));
        var prefabsLower = new Transform[] { prefabLower01, prefabLower02, prefabLower03, prefabLower04, prefabLower05 };
        // Uses the same path and object names as the girl suit, so the boy root must hold
        // upperGarment and lowerGarment under attire/clothes.
        ReplaceSuit("boy", "/attire/clothes/", "upperGarment", "lowerGarment", suitTextures, prefabsUpper, prefabsLower, onlineStoreSite);
    }

    /// <summary>
    /// Loads five upper-garment icons and prefabs and runs ReplaceAttire with only the upper flag
    /// set, so upperGarmentIndex drives the grid; every slot's store link is null.
    /// </summary>
    public static void GirlUpperGarment()
    {
        upperGarmentTextureLoad = new UnityScript.Lang.Array();
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/girl/uppeGarment01"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/girl/uppeGarment02"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/girl/uppeGarment03"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/girl/uppeGarment04"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/girl/uppeGarment05"));
        upperGarmentTextures = (Texture[])upperGarmentTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofGirl/UG01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofGirl/UG02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofGirl/UG03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofGirl/UG04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofGirl/UG05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };
        ReplaceAttire("girl", "/attire/clothes/", "upperGarment", upperGarmentTextures, prefabs, true, false, false, onlineStoreSite);
    }

    /// <summary>
    /// Boy variant of the upper-garment picker; all five slots carry a link, so any applied choice
    /// sets RoleAttire.onlineStoreSite to a string.
    /// </summary>
    public static void BoyUpperGarment()
    {
        upperGarmentTextureLoad = new UnityScript.Lang.Array();
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/boy/uppeGarment01"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/boy/uppeGarment02"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/boy/uppeGarment03"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/boy/uppeGarment04"));
        upperGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/upperGarment/boy/uppeGarment05"));
        upperGarmentTextures = (Texture[])upperGarmentTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.294.Z6A1vy&id=37140754176");
        onlineStoreSite.push("http://s.mall.360.cn/detail.html?id=-2749840625967864461&statlog=1346067385298_10.102.68.188_148&aname=");
        onlineStoreSite.push("http://item.jd.com/1031435333.html?utm_source=p.yiqifa.com&utm_medium=tuiguang&utm_campaign=t_36378_150&utm_term=d3038828b06f4049bcd3855ee9fcfba0");
        onlineStoreSite.push("http://item.taobao.com/item.htm?id=40545121758&ali_trackid=2:mm_32502158_3327973_10806636,150i2060eTBKGWs813F100000:1407926788_2k5_1316116541&spm=a230z.1.5634041.2.jeBsFb");
        onlineStoreSite.push("http://shop1376413218426.cn.china.cn/supply/3160203751.html");

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofBoy/UG01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofBoy/UG02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofBoy/UG03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofBoy/UG04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/clothes/upperGarment/ofBoy/UG05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };
        ReplaceAttire("boy", "/attire/clothes/", "upperGarment", upperGarmentTextures, prefabs, true, false, false, onlineStoreSite);
    }

    /// <summary>
    /// Lower-garment picker for the girl root; only the second flag is set, so lowerGarmentIndex
    /// drives the grid, and all links are null.
    /// </summary>
    public static void GirlLowerGarment()
    {
        lowerGarmentTextureLoad = new UnityScript.Lang.Array();
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/girl/lowerGarment01"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/girl/lowerGarment02"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/girl/lowerGarment03"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/girl/lowerGarment04"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/girl/lowerGarment05"));
        lowerGarmentTextures = (Texture[])lowerGarmentTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofGirl/LG01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofGirl/LG02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofGirl/LG03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofGirl/LG04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofGirl/LG05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };


        ReplaceAttire("girl", "/attire/clothes/", "lowerGarment", lowerGarmentTextures, prefabs, false, true, false, onlineStoreSite);
    }

    /// <summary>
    /// Boy lower-garment picker; slot 0 has no link and slots 1 to 4 hold the same four link
    /// strings as BoySuit's slots 1 to 4.
    /// </summary>
    public static void BoyLowerGarment()
    {
        lowerGarmentTextureLoad = new UnityScript.Lang.Array();
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/boy/lowerGarment01"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/boy/lowerGarment02"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/boy/lowerGarment03"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/boy/lowerGarment04"));
        lowerGarmentTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/lowerGarment/boy/lowerGarment05"));
        lowerGarmentTextures = (Texture[])lowerGarmentTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230r.1.14.359.u9E7C2&id=38823971704&ns=1#detail");
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.305.VSnNJm&id=38323416997");
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230r.1.14.55.ljoiKD&id=40307942231&ns=1#detail");
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.17.Ep8Uhp&id=14044806115&ad_id=&am_id=&cm_id=140105335569ed55e27b&pm_id=");

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofBoy/LG01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofBoy/LG02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofBoy/LG03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofBoy/LG04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/clothes/lowerGarment/ofBoy/LG05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };

        ReplaceAttire("boy", "/attire/clothes/", "lowerGarment", lowerGarmentTextures, prefabs, false, true, false, onlineStoreSite);
    }

    /// <summary>
    /// One-piece picker for the girl root; the first two flags are false, so onepieceIndex drives
    /// the grid, and all links are null.
    /// </summary>
    public static void GirlOnePiece()
    {
        onePieceTextureLoad = new UnityScript.Lang.Array();
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/girl/onePiece01"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/girl/onePiece02"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/girl/onePiece03"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/girl/onePiece04"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/girl/onePiece05"));
        onePieceTextures = (Texture[])onePieceTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofGirl/OP01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofGirl/OP02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofGirl/OP03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofGirl/OP04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofGirl/OP05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };
        ReplaceAttire("girl", "/attire/clothes/", "onePiece", onePieceTextures, prefabs, false, false, true, onlineStoreSite);
    }

    /// <summary>
    /// Only three icons, links and prefabs, so the grid shows three buttons in one row and the loop
    /// stops at slot 2; the three lists must stay the same length.
    /// </summary>
    public static void BoyOnePiece()
    {
        onePieceTextureLoad = new UnityScript.Lang.Array();
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/boy/onePiece01"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/boy/onePiece02"));
        onePieceTextureLoad.Add(Resources.Load("ReplaceIcons/attire/clothes/onePiece/boy/onePiece03"));
        onePieceTextures = (Texture[])onePieceTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push("http://detail.tmall.com/item.htm?id=39652975250&ali_refid=a3_420434_1006:1109509511:6:%C4%D0%B7%E7%D2%C2:420dff7528c7057f16c1e79f69e88caa&ali_trackid=1_420dff7528c7057f16c1e79f69e88caa&spm=a230r.1.17.61.Bmpm4R");
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230r.1.14.386.Bmpm4R&id=18759102350&ns=1#detail");

        var prefab01 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofBoy/OP01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofBoy/OP02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/clothes/onePiece/ofBoy/OP03", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03 };
        ReplaceAttire("boy", "/attire/clothes/", "onePiece", onePieceTextures, prefabs, false, false, true, onlineStoreSite);
    }

    /// <summary>
    /// Shoe picker for the girl root using the ofFemale prefab folder; isShoes is true, so the
    /// weight tables and collider update apply.
    /// </summary>
    public static void GirlShoes()
    {
        shoeTextureLoad = new UnityScript.Lang.Array();
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/girl/shoes01"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/girl/shoes02"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/girl/shoes03"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/girl/shoes04"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/girl/shoes05"));
        shoeTextures = (Texture[])shoeTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);
        onlineStoreSite.push(null);

        var prefab01 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofFemale/shoes01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofFemale/shoes02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofFemale/shoes03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofFemale/shoes04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofFemale/shoes05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };
        ReplaceEquip("girl", "/attire/equip/", "shoes", shoeTextures, prefabs, true, onlineStoreSite);
    }

    /// <summary>
    /// Boy shoe picker using the ofMale prefab folder; slots 0 and 3 have no store link.
    /// </summary>
    public static void BoyShoes()
    {
        shoeTextureLoad = new UnityScript.Lang.Array();
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/boy/shoes01"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/boy/shoes02"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/boy/shoes03"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/boy/shoes04"));
        shoeTextureLoad.Add(Resources.Load("ReplaceIcons/attire/equip/shoes/boy/shoes05"));
        shoeTextures = (Texture[])shoeTextureLoad.ToBuiltin(typeof(Texture2D));

        onlineStoreSite = new UnityScript.Lang.Array();
        onlineStoreSite.push(null);
        onlineStoreSite.push("http://item.taobao.com/item.htm?spm=a230z.1.5634029.428.5AIGWy&id=36818997146&pvid=571b7593f0498b6e9a4b3dbb2783d845&bid=0_20_52_1");
        onlineStoreSite.push("http://detail.tmall.com/item.htm?id=40266554571&ali_refid=a3_420980_1006:1104657470:6:%C4%D0%D0%AC:c2829964ac25ba6f863c6ba4f4f0ddb4&ali_trackid=1_c2829964ac25ba6f863c6ba4f4f0ddb4&spm=a230r.1.0.0.ncvx7U");
        onlineStoreSite.push(null);
        onlineStoreSite.push("http://detail.tmall.com/item.htm?spm=a230r.1.14.339.HlI3RS&id=38006842011&_u=k1uhv3e74c9");

        var prefab01 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofMale/shoes01", typeof(Transform));
        var prefab02 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofMale/shoes02", typeof(Transform));
        var prefab03 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofMale/shoes03", typeof(Transform));
        var prefab04 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofMale/shoes04", typeof(Transform));
        var prefab05 = (Transform)Resources.Load("Prefab/attire/equip/shoes/ofMale/shoes05", typeof(Transform));
        var prefabs = new Transform[] { prefab01, prefab02, prefab03, prefab04, prefab05 };
        ReplaceEquip("boy", "/attire/equip/", "shoes", shoeTextures, prefabs, true, onlineStoreSite);
    }

    /// <summary>
    /// Draws a one-row grid of five tone icons and tints the role's head and body with the color
    /// paired to the chosen slot; since skinToneInt persists and starts at 0, a tint is applied on
    /// every call.
    /// </summary>
    public static void SkinTone()
    {
        skinToneTextureLoad = new UnityScript.Lang.Array();
        skinToneTextureLoad.Add(Resources.Load("ReplaceIcons/skinTone/skinTone01"));
        skinToneTextureLoad.Add(Resources.Load("ReplaceIcons/skinTone/skinTone02"));
        skinToneTextureLoad.Add(Resources.Load("ReplaceIcons/skinTone/skinTone03"));
        skinToneTextureLoad.Add(Resources.Load("ReplaceIcons/skinTone/skinTone04"));
        skinToneTextureLoad.Add(Resources.Load("ReplaceIcons/skinTone/skinTone05"));
        skinToneTextures = (Texture[])skinToneTextureLoad.ToBuiltin(typeof(Texture2D));

        // An xCount equal to the icon count puts all buttons in one row.
        skinToneInt = GUILayout.SelectionGrid(skinToneInt, skinToneTextures, skinToneTextures.Length);

        // RGB values with alpha 1, one per icon in the same order; the array must be at least as
        // long as skinToneTextures, or colors[i] throws.
        var colors = new Color[]
        {
            new Color(0.933f, 0.875f, 0.816f),
            new Color(0.933f, 0.796f, 0.667f),
            new Color(0.812f, 0.678f, 0.431f),
            new Color(0.929f, 0.737f, 0.647f),
            new Color(0.553f, 0.392f, 0.306f)
        };

        for (var i = 0; i < skinToneTextures.Length; i++)
        {
            // Looked up under PlayerSet.loadRoleName, so the tint follows whichever role that
            // names; if head or body is missing, the renderer access below throws in the matching
            // iteration.
            var head = GameObject.Find(PlayerSet.loadRoleName + "/head");
            var body = GameObject.Find(PlayerSet.loadRoleName + "/body");
            if (skinToneInt == i)
            {
                // Renderer.material gives this renderer its own material instance, so the tint
                // leaves the shared material asset and other objects using it unchanged.
                head.renderer.material.color = colors[i];
                body.renderer.material.color = colors[i];
            }
        }
    }
}
