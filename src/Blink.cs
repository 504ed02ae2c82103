/*
 * Adds a looping blink clip as a zero-weight blended overlay, then at random frames sets its
 * weight to 1, and a coroutine resets it to 0 shortly after.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Blink : MonoBehaviour 
{
	public AnimationState blink;

	// Use this for initialization
	public virtual void Start () 
	{
		animation.AddClip(Resources.Load("Animations/behaviours/common/blink") as AnimationClip,"blink");
		animation["blink"].wrapMode = WrapMode.Loop;
		blink = animation["blink"];
		if (blink) 
		{
			blink.layer = (int)animation.clip.length;
			blink.enabled = true;
			blink.weight = 0f;
			blink.blendMode = AnimationBlendMode.Blend;//混合模式
		}
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		int val = Random.Range (200, 800);
		// val is redrawn from 200–799 on every frame, so the check fires only when that frame's
		// count is a multiple of the fresh draw.
		if (Time.frameCount % val == 0) 
		{
			blink.speed = Random.Range(0.1f,1);
			blink.weight = 1f;
			StartCoroutine(WaitAndZero());
		}
	}
	public virtual IEnumerator WaitAndZero() 
	{
		yield return new WaitForSeconds (Random.Range (0.05f, 0.15f));
		blink.weight = 0f;
	}
}
