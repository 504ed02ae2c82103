/*
 * Enables a folded-arms pose for the role only while neither an upper garment nor a one-piece is
 * worn, and records the result in PlayerSet.isFoldArms; otherwise it removes the clip.
 */
using UnityEngine;

[System.Serializable]
public class GirlFoldArms : MonoBehaviour {

	public static void FoldArms(GameObject role) {
		if(!RoleAttire.upperGarmentOn && !RoleAttire.onePieceOn){
			PlayerSet.isFoldArms = true;
		if(!role.animation["girlFoldArms"]) role.animation.AddClip((AnimationClip)Resources.Load("Animations/poser/ofFemale/foldArms"),"girlFoldArms");
		
		AnimationState foldArmsAnimationState = role.animation["girlFoldArms"];
		if(foldArmsAnimationState) {
			// Layer 31 sits above lower animation layers, so at weight 1 this pose overrides them
			// on the bones it animates.
			foldArmsAnimationState.layer = 31;
			foldArmsAnimationState.enabled = true;
			foldArmsAnimationState.weight = 1  ;
			foldArmsAnimationState.blendMode = AnimationBlendMode.Blend;
		}
		}else{
			PlayerSet.isFoldArms = false;
			if(role.animation["girlFoldArms"]) role.animation.RemoveClip("girlFoldArms");
		}
	}
}
