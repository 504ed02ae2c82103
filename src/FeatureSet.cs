/*
 * Keeps a character's face and body materials in step with the appearance choices held in
 * PlayerSet's static fields. The static methods draw IMGUI pickers whose clicks or grid selections
 * write textures into PlayerSet. Update runs every frame on the object whose children it looks up.
 * It copies those fields onto the cached head, body, eye and eyeflash materials and turns the
 * hair, eyeflash and teeth renderers on or off. Start must run first: it caches what Update writes
 * to and seeds PlayerSet's eyebrow and pupil from the model.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FeatureSet : MonoBehaviour
{
	/// <summary>
	/// Per-character material instances filled in Start; reading renderer.material gives this
	/// object its own copy, so Update's SetTexture calls change only this character.
	/// </summary>
	private Material headM;
	private Material bodyM;
	private Material eyeballM;
	private Material eyeflashM;
	/// <summary>
	/// Shown by Update when tattoos are on but PlayerSet holds no tattoo texture.
	/// </summary>
	private Texture defaultTattoo;
	/// <summary>
	/// The body's original normal map, read in Start before Update ever writes _BumpMap, so turning
	/// muscles off can put it back.
	/// </summary>
	private Texture bodyBump;
	private Texture bodyMuscle;
	
	private GameObject hair;
	private GameObject eyeflash;
	private GameObject teeth;
	/// <summary>
	/// Selected cells of the grid pickers; being static, they outlive each GUI pass so
	/// SelectionGrid keeps showing the last choice, and all FeatureSet instances share them.
	/// </summary>
	public static int eyeflashIndex = 0;
	public static int pupilIndex = 0;
	public static int mouthIndex = 0;
	public static int mustacheIndex = 0;
	public static int tattooIndex = 0;
	public virtual void Start ()
	{
		// Requires direct children named hair, eyeflash, teeth, head, body and eyes; Find returns
		// null for a missing one and the .gameObject access then throws.
		hair = transform.Find("hair").gameObject;
		eyeflash = transform.Find("eyeflash").gameObject;
		teeth = transform.Find("teeth").gameObject;
		
		headM = transform.Find("head").gameObject.renderer.material;
		bodyM = transform.Find("body").gameObject.renderer.material;
		eyeballM = transform.Find("eyes").gameObject.renderer.material;
		eyeflashM = transform.Find("eyeflash").gameObject.renderer.material;
		
		defaultTattoo = (Texture)Resources.Load("Appearance/tattoo/tattoo01");
		bodyBump = transform.Find("body").gameObject.renderer.material.GetTexture("_BumpMap");
		// Only the exact name boy gets the male muscle map; any other name gets the female one.
		if(name == "boy")
			bodyMuscle = (Texture)Resources.Load("Appearance/muscle/maleMuscle");
		else
			bodyMuscle = (Texture)Resources.Load("Appearance/muscle/femaleMuscle");
		
		// While eyebrowOn and pupilOn are set, Update keeps reapplying the textures the model was
		// built with until a picker replaces them.
		PlayerSet.eyebrow = headM.GetTexture("_Eyebrow");
		PlayerSet.pupil  = eyeballM.GetTexture("_Pupil");
	}
	
	/// <summary>
	/// A flag that is on with a null texture leaves the material's current texture in place, so a
	/// choice only shows once a picker has stored a texture.
	/// </summary>
	public virtual void Update ()
	{
		//set eyebrow:
		if(PlayerSet.eyebrowOn && PlayerSet.eyebrow )
			headM.SetTexture("_Eyebrow", PlayerSet.eyebrow);
		// Off clears the slot with null but leaves PlayerSet.eyebrow untouched, so turning
		// eyebrows back on restores the same texture; pupil and tattoo follow the same pattern.
		if(!PlayerSet.eyebrowOn)
			headM.SetTexture("_Eyebrow", null);
		//set eyeflash:
		if(PlayerSet.eyeflashOn && PlayerSet.eyeflash)
			eyeflashM.mainTexture = PlayerSet.eyeflash;
		//set pupil:
		if(PlayerSet.pupilOn && PlayerSet.pupil )
			eyeballM.SetTexture("_Pupil",PlayerSet.pupil);
		if(!PlayerSet.pupilOn)
			eyeballM.SetTexture("_Pupil", null);
		//set mouth:
		if(PlayerSet.mouth ) 
			headM.SetTexture("_Mouth",PlayerSet.mouth);
		//set mustache:
		if(PlayerSet.mustache )
			headM.SetTexture("_Mustache",PlayerSet.mustache);
		//set muscle:
		if(PlayerSet.muscleOn ) 
			bodyM.SetTexture("_BumpMap",bodyMuscle);
		if(!PlayerSet.muscleOn ) 
			bodyM.SetTexture("_BumpMap",bodyBump);
		//set tattoo:
		if(PlayerSet.tattooOn)
		{
			// With nothing picked, defaultTattoo is shown; it is loaded from the same path as the
			// first texture in SetTattoo.
			if(PlayerSet.tattoo ) 
				bodyM.SetTexture("_Tattoo",PlayerSet.tattoo);
			else
				bodyM.SetTexture("_Tattoo",defaultTattoo);
		}
		if(!PlayerSet.tattooOn)
			bodyM.SetTexture("_Tattoo",null);
		//visibility by toggle:
		SetVisibility(hair, PlayerSet.hairOn);
		// The eyeflash texture is never cleared when eyeflashOn is false; the flag hides it here
		// by disabling its renderer instead.
		SetVisibility(eyeflash, PlayerSet.eyeflashOn);
		SetVisibility(teeth, PlayerSet.teethOn);
	}
	
	
	/// <summary>
	/// Shows or hides a feature by enabling its SkinnedMeshRenderer while the object stays active;
	/// the object must carry that renderer, otherwise the cast yields null and setting enabled
	/// throws.
	/// </summary>
	public virtual void SetVisibility (GameObject featureObject , bool  onOff)
	{
		((SkinnedMeshRenderer)featureObject.GetComponent(typeof(SkinnedMeshRenderer))).enabled = onOff;
	}
	
	/// <summary>
	/// Draws a row of square eyebrow buttons, buttonWidth on each side, and on a click stores the
	/// matching texture in PlayerSet.eyebrow for Update to apply. GUILayout calls belong in an
	/// OnGUI pass, and both lists are reloaded on each call.
	/// </summary>
	public static void SetEyebrow ( float buttonWidth )
	{
		// Icons and textures are paired by position and must stay the same length (17 each); index
		// 0, the shared none icon, restores PlayerSet.eyebrowDefault instead of loading a file.
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("GUIimages/icons/common/none"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow01"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow02"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow03"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow04"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow05"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_FBB"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_FXG"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_JXX"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_JZE"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_LMH"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_LYF"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_SHQ"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_SZX"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_YM"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_ZRF"),
																  Resources.Load("ReplaceIcons/appearance/eyebrow/eyebrow_ZZY")}).ToBuiltin(typeof(Texture2D));
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{PlayerSet.eyebrowDefault,
																   Resources.Load("Appearance/eyebrow/eyebrow01"),
																   Resources.Load("Appearance/eyebrow/eyebrow02"),
																   Resources.Load("Appearance/eyebrow/eyebrow03"),
																   Resources.Load("Appearance/eyebrow/eyebrow04"),
																   Resources.Load("Appearance/eyebrow/eyebrow05"),
																   Resources.Load("Appearance/eyebrow/eyebrow_FBB"),
																   Resources.Load("Appearance/eyebrow/eyebrow_FXG"),
																   Resources.Load("Appearance/eyebrow/eyebrow_JXX"),
																   Resources.Load("Appearance/eyebrow/eyebrow_JZE"),
																   Resources.Load("Appearance/eyebrow/eyebrow_LMH"),
																   Resources.Load("Appearance/eyebrow/eyebrow_LYF"),
																   Resources.Load("Appearance/eyebrow/eyebrow_SHQ"),
																   Resources.Load("Appearance/eyebrow/eyebrow_SZX"),
																   Resources.Load("Appearance/eyebrow/eyebrow_YM"),
																   Resources.Load("Appearance/eyebrow/eyebrow_ZRF"),
																   Resources.Load("Appearance/eyebrow/eyebrow_ZZY")}).ToBuiltin(typeof(Texture2D));
		
		Appearance.scrollButtonNum = icons.Length;//set button for scrollView area
		
		GUILayout.BeginHorizontal();
		for(int i=0;i<icons.Length;++i) //replace icons
		{
			// A button returns true only on the pass that handles its click, so PlayerSet.eyebrow
			// changes once per click.
			if(GUILayout.Button(icons[i], GUILayout.Width(buttonWidth), GUILayout.Height(buttonWidth)))
			{
				PlayerSet.eyebrow = textures[i];
			}
		}
		GUILayout.EndHorizontal();
	}
	
	/// <summary>
	/// Draws the five eyeflash choices as a one-row SelectionGrid, with xCount equal to the icon
	/// count, and keeps eyeflashIndex as its state.
	/// </summary>
	public static void SetEyeflash () 
	{
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("ReplaceIcons/appearance/eyeflash/eyeflash01"),
																  Resources.Load("ReplaceIcons/appearance/eyeflash/eyeflash02"),
																  Resources.Load("ReplaceIcons/appearance/eyeflash/eyeflash03"),
																  Resources.Load("ReplaceIcons/appearance/eyeflash/eyeflash04"),
																  Resources.Load("ReplaceIcons/appearance/eyeflash/eyeflash05")}).ToBuiltin(typeof(Texture2D));
		
		eyeflashIndex = GUILayout.SelectionGrid(eyeflashIndex, icons, icons.Length);
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{Resources.Load("Appearance/eyeflash/eyeflash01"),
																  Resources.Load("Appearance/eyeflash/eyeflash02"),
																  Resources.Load("Appearance/eyeflash/eyeflash03"),
																  Resources.Load("Appearance/eyeflash/eyeflash04"),
																  Resources.Load("Appearance/eyeflash/eyeflash05")}).ToBuiltin(typeof(Texture2D));
		// The loop amounts to assigning textures[eyeflashIndex]. It runs on every call, not only
		// on a click, so drawing this panel once sets PlayerSet.eyeflash to eyeflash01, since the
		// index starts at 0.
		for(int i=0; i<icons.Length; i++)
		{
			if(eyeflashIndex == i)
			{
				PlayerSet.eyeflash = textures[i];
			}
		}
	}
	
	/// <summary>
	/// Same grid pattern as SetEyeflash, for the pupil textures.
	/// </summary>
	public static void SetPupil () 
	{
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("ReplaceIcons/appearance/pupil/pupil01"),
																  Resources.Load("ReplaceIcons/appearance/pupil/pupil02"),
																  Resources.Load("ReplaceIcons/appearance/pupil/pupil03"),
																  Resources.Load("ReplaceIcons/appearance/pupil/pupil04"),
																  Resources.Load("ReplaceIcons/appearance/pupil/pupil05")}).ToBuiltin(typeof(Texture2D));
		
		pupilIndex = GUILayout.SelectionGrid(pupilIndex, icons, icons.Length);
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{Resources.Load("Appearance/pupil/pupil01"),
																  Resources.Load("Appearance/pupil/pupil02"),
																  Resources.Load("Appearance/pupil/pupil03"),
																  Resources.Load("Appearance/pupil/pupil04"),
																  Resources.Load("Appearance/pupil/pupil05")}).ToBuiltin(typeof(Texture2D));
		// Runs on every call, so showing this panel replaces the pupil read from the model in
		// Start with textures[pupilIndex], which is pupil01 at first.
		for (int i=0; i<icons.Length; i++)
		{
			if(pupilIndex == i)
			{
				PlayerSet.pupil = textures[i];
			}
		}
	}
	
	/// <summary>
	/// Same grid pattern; the icons use mouthColor names but pair by position with mouth01 to
	/// mouth05.
	/// </summary>
	public static void SetMouth()
	{
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("ReplaceIcons/appearance/mouth/mouthColor01"),
																  Resources.Load("ReplaceIcons/appearance/mouth/mouthColor02"),
																  Resources.Load("ReplaceIcons/appearance/mouth/mouthColor03"),
																  Resources.Load("ReplaceIcons/appearance/mouth/mouthColor04"),
																  Resources.Load("ReplaceIcons/appearance/mouth/mouthColor05")}).ToBuiltin(typeof(Texture2D));
		
		mouthIndex = GUILayout.SelectionGrid(mouthIndex, icons, icons.Length);
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{Resources.Load("Appearance/mouth/mouth01"),
																  Resources.Load("Appearance/mouth/mouth02"),
																  Resources.Load("Appearance/mouth/mouth03"),
																  Resources.Load("Appearance/mouth/mouth04"),
																  Resources.Load("Appearance/mouth/mouth05")}).ToBuiltin(typeof(Texture2D));
		for (int i=0; i<icons.Length; i++)
		{
			if(mouthIndex == i)
			{
				PlayerSet.mouth = textures[i];
			}
		}
	}
	
	/// <summary>
	/// Same grid pattern; pairing is by position, so index 0, drawn with the shared none icon,
	/// selects mustache01.
	/// </summary>
	public static void SetMustache ()
	{
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("GUIimages/icons/common/none"),
																  Resources.Load("ReplaceIcons/appearance/mustache/mustache02"),
																  Resources.Load("ReplaceIcons/appearance/mustache/mustache03"),
																  Resources.Load("ReplaceIcons/appearance/mustache/mustache04"),
																  Resources.Load("ReplaceIcons/appearance/mustache/mustache05")}).ToBuiltin(typeof(Texture2D));
		
		mustacheIndex = GUILayout.SelectionGrid(mustacheIndex, icons, icons.Length);
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{Resources.Load("Appearance/mustache/mustache01"),
																  Resources.Load("Appearance/mustache/mustache02"),
																  Resources.Load("Appearance/mustache/mustache03"),
																  Resources.Load("Appearance/mustache/mustache04"),
																  Resources.Load("Appearance/mustache/mustache05")}).ToBuiltin(typeof(Texture2D));
		for (int i=0; i< icons.Length; i++)
		{
			if(mustacheIndex == i)
			{
				PlayerSet.mustache = textures[i];
			}
		}
	}
	
	/// <summary>
	/// Same grid pattern; PlayerSet.tattoo only shows while tattooOn is set, since Update writes
	/// null otherwise.
	/// </summary>
	public static void SetTattoo ()
	{
		Texture[] icons = (Texture[])(new UnityScript.Lang.Array{Resources.Load("ReplaceIcons/appearance/tattoo/tattoo01"),
																  Resources.Load("ReplaceIcons/appearance/tattoo/tattoo02"),
																  Resources.Load("ReplaceIcons/appearance/tattoo/tattoo03"),
																  Resources.Load("ReplaceIcons/appearance/tattoo/tattoo04"),
																  Resources.Load("ReplaceIcons/appearance/tattoo/tattoo05")}).ToBuiltin(typeof(Texture2D));
		
		tattooIndex = GUILayout.SelectionGrid(tattooIndex, icons, icons.Length);
		
		Texture[] textures = (Texture[])(new UnityScript.Lang.Array{Resources.Load("Appearance/tattoo/tattoo01"),
																  Resources.Load("Appearance/tattoo/tattoo02"),
																  Resources.Load("Appearance/tattoo/tattoo03"),
																  Resources.Load("Appearance/tattoo/tattoo04"),
																  Resources.Load("Appearance/tattoo/tattoo05")}).ToBuiltin(typeof(Texture2D));
		for (int i=0; i < icons.Length; i++)
		{
			if(tattooIndex == i)
			{
				PlayerSet.tattoo = textures[i];
			}
		}
	}
}
