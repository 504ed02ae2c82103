/*
 * Registers three legacy animation clips from Resources on the attached Animation under fixed
 * names, then sets looping wrap mode and starts the clip named "poser".
 */
using UnityEngine;

[System.Serializable]
public class Behavior : MonoBehaviour 
{
	// Use this for initialization
	public virtual void Awake () 
	{
		animation.AddClip(Resources.Load("Animations/behaviours/common/idle") as AnimationClip,"idle");
		animation.AddClip(Resources.Load("Animations/shoeState/flattie") as AnimationClip,"flattie");
		animation.AddClip(Resources.Load("Animations/shoeState/highheel") as AnimationClip,"highheel");
		animation.wrapMode = WrapMode.Loop;
		animation.Play("poser");//开始播放场景中的时候角色动作
	}
}
