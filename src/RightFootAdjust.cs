/*
 * Adds the "rightFootAdjustToGirl" clip on layer 32 in blend mode, enabled at zero weight. Each
 * frame it sets the weight to 1 while RoleAttire.toFlattieWeight is positive, else 0.
 */
using UnityEngine;

[System.Serializable]
public class RightFootAdjust : MonoBehaviour
{
	public AnimationState rightFeetState;
	
	/// <summary>
	/// Update dereferences rightFeetState without a check, so a failed clip load makes it throw.
	/// </summary>
	virtual public object Start ()
	{
		animation.AddClip( Resources.Load("Animations/shoeState/rightFootAdjustToGirl") as AnimationClip, "rightFootAdjustToGirl" );
		rightFeetState = animation["rightFootAdjustToGirl"];
		if( rightFeetState )
		{
			rightFeetState.layer = 32;
			rightFeetState.enabled = true;
			rightFeetState.weight = 0;
			if( rightFeetState.blendMode != AnimationBlendMode.Blend )
				rightFeetState.blendMode = AnimationBlendMode.Blend;
		}
		return null;
	}
	
	virtual public void Update ()
	{
		if( RoleAttire.toFlattieWeight <= 0 )
			rightFeetState.weight = 0;
		else
			rightFeetState.weight = 1;
	}
}
