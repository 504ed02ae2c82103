/*
 * Each frame, blends the "flattie" and "highheel" clips on layer 31 with weights from RoleAttire.
 * It lowers the object by 0.05 when the flat weight is exactly 1. The right-foot adjustment state
 * is enabled only while "poser" or "poser01" plays.
 */
using UnityEngine;

[System.Serializable]
public class ShoeState : MonoBehaviour
{
	public AnimationState shoeState;
	
	virtual public void Start ()
	{
		animation["flattie"].layer = 31;
		animation["flattie"].enabled = true;
		animation["flattie"].weight = 0;
		animation["flattie"].blendMode = AnimationBlendMode.Blend;
		
		animation["highheel"].layer = 31;
		animation["highheel"].enabled = true;
		animation["highheel"].weight = 0;
		animation["highheel"].blendMode = AnimationBlendMode.Blend;
		
	}
	
	virtual public void Update ()
	{
		animation["flattie"].weight = RoleAttire.toFlattieWeight;
		animation["highheel"].weight = RoleAttire.toHighheelWeight;
		
		// Exact comparison: a weight of 0.99 keeps y at 0.
		if( RoleAttire.toFlattieWeight == 1 )
		{
			Vector3 position = transform.position;
			position.y = -0.05f;
			transform.position = position;
		}
		else
		{
			Vector3 position = transform.position;
			position.y = 0;
			transform.position = position;
		}
			
		// Skipped when RightFootAdjust has not added the clip.
		if( animation["rightFootAdjustToGirl"] )
		if( animation.IsPlaying("poser") || animation.IsPlaying("poser01") )
		{
			animation["rightFootAdjustToGirl"].enabled = true;
		}
		else
		{
			animation["rightFootAdjustToGirl"].enabled = false;
		}
	}
}
