using UnityEngine;

/// <summary>
/// Action icons of the 动作 tab; a picked action's clip is added to the role and played.
/// </summary>
[System.Serializable]
public class BehaviourChange : MonoBehaviour {

	public static Texture[] behaviourIcons;
	public static UnityScript.Lang.Array behaviourIconsLoad;

	/// <summary>
	/// Draws the action icon grid; icons and clips are matched by index. Uses GUILayout, so it may
	/// only be called from OnGUI.
	/// </summary>
	public static void ReplaceBehaviour(string roleName, Texture[] textures, AnimationClip[] behaviours){
		// Starts at -1 so that no icon shows as selected; a pick only has effect on the frame of the
		// click.
		var selGridInt = -1;
		GameObject role = GameObject.Find(roleName);

		selGridInt = GUILayout.SelectionGrid (selGridInt, textures, textures.Length);
		for(var i=0; i<textures.Length; i ++){
			if(selGridInt == i){
				role.animation.AddClip(behaviours[i], behaviours[i].name);
				role.animation.Play(behaviours[i].name);
			}
		}
	}

	public static void ReplaceMaleBehaviour(){
		behaviourIconsLoad = new UnityScript.Lang.Array();
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/male/boyWave"));
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/male/boyBow"));
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/male/boyClap"));
		behaviourIcons = (Texture[])behaviourIconsLoad.ToBuiltin(typeof(Texture2D));
		var boyBehaviours = new AnimationClip[]{Resources.Load("Animations/behaviours/ofMale/boyWave", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/behaviours/ofMale/boyBow", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/behaviours/ofMale/boyClap", typeof(AnimationClip)) as AnimationClip
						};

		ReplaceBehaviour("boy", behaviourIcons, boyBehaviours);
	}

	public static void ReplaceFemaleBehaviour(){
		behaviourIconsLoad = new UnityScript.Lang.Array();
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/female/girlWave"));
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/female/girlBow"));
		behaviourIconsLoad.Add(Resources.Load("ReplaceIcons/deportment/behaviour/female/girlClap"));
		behaviourIcons = (Texture[])behaviourIconsLoad.ToBuiltin(typeof(Texture2D));
		var girlBehaviours = new AnimationClip[]{Resources.Load("Animations/behaviours/ofFemale/girlWave", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/behaviours/ofFemale/girlBow", typeof(AnimationClip)) as AnimationClip,
						Resources.Load("Animations/behaviours/ofFemale/girlClap", typeof(AnimationClip)) as AnimationClip
						};

		ReplaceBehaviour("girl", behaviourIcons, girlBehaviours);
	}
}
