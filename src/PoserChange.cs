/*
 * Lets the user pick a pose for the male or female role from a row of icons. ReplaceMalePoser and
 * ReplaceFemalePoser each load five icons and three parallel arrays of five clips, a main pose
 * plus SA and SB companions, and pass them to ReplacePoser. That method frames the view camera and
 * draws the icon grid with GUILayout, so it must run inside OnGUI. On a click it plays the chosen
 * pose and hands the companion states to SpineAjust. All resources are loaded again on every call.
 */
using UnityEngine;

[System.Serializable]
public class PoserChange : MonoBehaviour {

	/// <summary>
	/// Filled by whichever of the two pose menus ran last; poserIconsLoad is the UnityScript list
	/// it is converted from.
	/// </summary>
	public static Texture[] poserIcons;
	public static UnityScript.Lang.Array poserIconsLoad;
	/// <summary>
	/// Index i means the same pose in textures, posers, posersSA and posersSB, so each clip array
	/// needs at least textures.Length entries or the selected index overruns it.
	/// </summary>
	public static void ReplacePoser(string roleName, Texture[] textures, AnimationClip[] posers, AnimationClip[] posersSA, AnimationClip[] posersSB){
		GameObject viewCamera = GameObject.Find("viewCamera");
		viewCamera.transform.position = PlayerSet.viewHeadCameraPosition;
		Vector3 cameraPosition = viewCamera.transform.position;
		// Only x and y come from viewHeadCameraPosition; the camera depth is always set to 7.5.
		cameraPosition.z = 7.5f;
		viewCamera.transform.position = cameraPosition;
		GameObject viewCameraTarget = GameObject.Find("viewCameraTarget");
// The camera target takes the CharacterController center of the object named by
// PlayerSet.loadRoleName, which is found by name and may differ from the role passed in.
viewCameraTarget.transform.position = ((CharacterController)GameObject.Find(PlayerSet.loadRoleName).GetComponent(typeof(CharacterController))).center;
		// Because this starts at -1 on each call, no cell is shown as selected, and the grid
		// returns a valid index only on the pass where a cell is clicked, so the clips change only
		// then.
		var selGridInt = -1;
		GameObject role;
		role = GameObject.Find(roleName);
		
		// Passing textures.Length as the column count puts all icons in a single row; clicking the
		// third icon returns 2, which in the male menu picks boyPoser.
		selGridInt= GUILayout.SelectionGrid (selGridInt, textures, textures.Length);
		for(var i=0; i<textures.Length; i ++){
			if(selGridInt == i){
				// Play uses the default mode, stopping other clips on the main clip's layer; the
				// SA and SB clips are only added here, and for the boy and girl roles they then
				// run as enabled layer 2 blends on top.
				role.animation.AddClip(posers[i], posers[i].name);
				role.animation.Play(posers[i].name);
				role.animation.AddClip(posersSA[i], posersSA[i].name);
				role.animation.AddClip(posersSB[i], posersSB[i].name);
				if(roleName == "boy"){
					SpineAjust.spineArch = role.animation[posersSA[i].name];
					SpineAjust.spineArch.layer = 2;
					SpineAjust.spineArch.enabled = true;
					SpineAjust.spineArch.blendMode = AnimationBlendMode.Blend;
					
					SpineAjust.stoop = role.animation[posersSB[i].name];
					SpineAjust.stoop.layer = 2;
					SpineAjust.stoop.enabled = true;
					SpineAjust.stoop.blendMode = AnimationBlendMode.Blend;	
				}
				// A role with any name other than boy or girl still gets its clips added and
				// played, but SpineAjust keeps its earlier states.
				if(roleName == "girl"){
					SpineAjust.spineArchOfGirl = role.animation[posersSA[i].name];
					SpineAjust.spineArchOfGirl.layer = 2;
					SpineAjust.spineArchOfGirl.enabled = true;
					SpineAjust.spineArchOfGirl.blendMode = AnimationBlendMode.Blend;
					
					SpineAjust.stoopOfGirl = role.animation[posersSB[i].name];
					SpineAjust.stoopOfGirl.layer = 2;
					SpineAjust.stoopOfGirl.enabled = true;
					SpineAjust.stoopOfGirl.blendMode = AnimationBlendMode.Blend;	
				}
			}
		}
		
	}
	/// <summary>
	/// The icon order must match the order of all three clip arrays below, since ReplacePoser pairs
	/// them by index.
	/// </summary>
	public static void ReplaceMalePoser(){
		poserIconsLoad = new UnityScript.Lang.Array();
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/male/boyPoserNature"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/male/boyIdle"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/male/boyPoser"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/male/boyPoser001"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/male/boyPoser002"));
			// ToBuiltin makes a Texture2D array, which the cast treats as Texture[] through array
			// covariance.
			poserIcons = (Texture[])poserIconsLoad.ToBuiltin(typeof(Texture2D));
			var boyPoserNature = Resources.Load("Animations/poser/ofMale/boyPoserNature", typeof(AnimationClip)) as AnimationClip;
		var boyIdle = Resources.Load("Animations/poser/ofMale/boyIdle", typeof(AnimationClip)) as AnimationClip;
		var boyPoser = Resources.Load("Animations/poser/ofMale/boyPoser", typeof(AnimationClip)) as AnimationClip;
		var boyPoser001 = Resources.Load("Animations/poser/ofMale/boyPoser001", typeof(AnimationClip)) as AnimationClip;
		var boyPoser002 = Resources.Load("Animations/poser/ofMale/boyPoser002", typeof(AnimationClip)) as AnimationClip;	
		var boyPoserAnims = new AnimationClip[]{boyPoserNature, boyIdle, boyPoser, boyPoser001, boyPoser002};
		
		
		
		var boyPoserAnimsSA = new AnimationClip[]{Resources.Load("Animations/Physique/ofMale/boyPoserNatureSA", typeof(AnimationClip)) as AnimationClip, 
						Resources.Load("Animations/Physique/ofMale/boyIdleSA", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofMale/boyPoserSA", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofMale/boyPoser001SA", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofMale/boyPoser002SA", typeof(AnimationClip)) as AnimationClip
						};
		
		var boyPoserAnimsSB = new AnimationClip[]{Resources.Load("Animations/Physique/ofMale/boyPoserNatureSB", typeof(AnimationClip)) as AnimationClip, 
						Resources.Load("Animations/Physique/ofMale/boyIdleSB", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofMale/boyPoserSB", typeof(AnimationClip)) as AnimationClip
						, Resources.Load("Animations/Physique/ofMale/boyPoser001SB", typeof(AnimationClip)) as AnimationClip
						, Resources.Load("Animations/Physique/ofMale/boyPoser002SB", typeof(AnimationClip)) as AnimationClip
						};
		
		ReplacePoser("boy", poserIcons, boyPoserAnims, boyPoserAnimsSA, boyPoserAnimsSB);
		
	}
	/// <summary>
	/// Works like the male menu but with the girl icons and clips; the female set has no idle
	/// entry, so index 1 is girlPoser rather than an idle pose.
	/// </summary>
	public static void ReplaceFemalePoser(){
		poserIconsLoad = new UnityScript.Lang.Array();
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/female/girlPoserNature"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/female/girlPoser"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/female/girlPoser001"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/female/girlPoser002"));
			poserIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/poser/female/girlPoser003"));
			poserIcons = (Texture[])poserIconsLoad.ToBuiltin(typeof(Texture2D));
		var girlPoserNature = Resources.Load("Animations/poser/ofFemale/girlPoserNature", typeof(AnimationClip)) as AnimationClip;
		var girlPoser = Resources.Load("Animations/poser/ofFemale/girlPoser", typeof(AnimationClip)) as AnimationClip;
		var girlPoser001 = Resources.Load("Animations/poser/ofFemale/girlPoser001", typeof(AnimationClip)) as AnimationClip;
		var girlPoser002 = Resources.Load("Animations/poser/ofFemale/girlPoser002", typeof(AnimationClip)) as AnimationClip;
		var girlPoser003 = Resources.Load("Animations/poser/ofFemale/girlPoser003", typeof(AnimationClip)) as AnimationClip;
		var girlPoserAnims = new AnimationClip[]{girlPoserNature, girlPoser, girlPoser001, girlPoser002, girlPoser003};
		
		
		
		var girlPoserAnimsSA = new AnimationClip[]{Resources.Load("Animations/Physique/ofFemale/girlPoserNatureSA", typeof(AnimationClip)) as AnimationClip, 
						Resources.Load("Animations/Physique/ofFemale/girlPoserSA", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofFemale/girlPoser001SA", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofFemale/girlPoser002SA", typeof(AnimationClip)) as AnimationClip
						, Resources.Load("Animations/Physique/ofFemale/girlPoser003SA", typeof(AnimationClip)) as AnimationClip
						};
		var girlPoserAnimsSB = new AnimationClip[]{Resources.Load("Animations/Physique/ofFemale/girlPoserNatureSB", typeof(AnimationClip)) as AnimationClip, 
						Resources.Load("Animations/Physique/ofFemale/girlPoserSB", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/Physique/ofFemale/girlPoser001SB", typeof(AnimationClip)) as AnimationClip
						, Resources.Load("Animations/Physique/ofFemale/girlPoser002SB", typeof(AnimationClip)) as AnimationClip
						, Resources.Load("Animations/Physique/ofFemale/girlPoser003SB", typeof(AnimationClip)) as AnimationClip
						};
		
		ReplacePoser("girl", poserIcons, girlPoserAnims, girlPoserAnimsSA, girlPoserAnimsSB);
		
	}
}
