/*
 * Adds two spine pose clips to the Animation of a GameObject named "boy" or "girl" as zero-weight
 * blended states, then sets their weights each frame from two static floats that SpineWaistSlider
 * edits. The weights are static and shared, so one pair of sliders drives whichever character is
 * present. The AnimationState fields are overwritten by the last matching object to start.
 */
using UnityEngine;

[System.Serializable]
public class SpineAjust : MonoBehaviour 
{
	[System.NonSerialized]
	public static AnimationState spineArch;
	[System.NonSerialized]
	public static AnimationState stoop;
	[System.NonSerialized]
	public static AnimationState spineArchOfGirl;
	[System.NonSerialized]
	public static AnimationState stoopOfGirl;
	[System.NonSerialized]
	public static float spineArchWeight;
	[System.NonSerialized]
	public static float stoopWeight;

	// Use this for initialization
	public virtual void Start () 
	{
		// The GameObject's name must match exactly; an object with any other name adds no clips,
		// and its Update changes nothing.
		if (name == "boy") {
			animation.AddClip (Resources.Load ("Animations/Physique/ofMale/boyPoserSA") as AnimationClip, "boyPoserSA");
			animation.AddClip (Resources.Load ("Animations/Physique/ofMale/boyPoserSB") as AnimationClip, "boyPoserSB");
			spineArch = animation ["boyPoserSA"];
			stoop = animation ["boyPoserSB"];

			if (spineArch) {
				// Layer 2 with weight 0 keeps the state enabled but with no visible effect until
				// the slider raises the weight; Blend mixes the clip with the lower-layer pose
				// instead of adding to it.
				spineArch.layer = 2;
				spineArch.enabled = true;
				spineArch.weight = 0f;
				spineArch.blendMode = AnimationBlendMode.Blend;//混合模式
			}

			if (stoop) {
				stoop.layer = 2;
				stoop.enabled = true;
				stoop.weight = 0f;
				stoop.blendMode = AnimationBlendMode.Blend;//混合模式
			}
		}

		if (name == "girl") {
			animation.AddClip (Resources.Load ("Animations/Physique/ofFemale/girlPoserSA") as AnimationClip, "girlPoserSA");
			animation.AddClip (Resources.Load ("Animations/Physique/ofFemale/girlPoserSB") as AnimationClip, "girlPoserSB");
			spineArchOfGirl = animation ["girlPoserSA"];
			stoopOfGirl = animation ["girlPoserSB"];

			if (spineArchOfGirl) {
				spineArchOfGirl.layer = 2;
				spineArchOfGirl.enabled = true;
				spineArchOfGirl.weight = 0f;
				spineArchOfGirl.blendMode = AnimationBlendMode.Blend;//混合模式
			}

			if (stoopOfGirl) {
				stoopOfGirl.layer = 2;
				stoopOfGirl.enabled = true;
				stoopOfGirl.weight = 0f;
				stoopOfGirl.blendMode = AnimationBlendMode.Blend;//混合模式
			}
		}
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		// The shared weights are copied every frame, so slider changes show on the next frame;
		// this depends on Start having stored the states for this name.
		if (name == "boy") {
			spineArch.weight = SpineAjust.spineArchWeight;
			stoop.weight = SpineAjust.stoopWeight;
		}
		if (name == "girl") {
			spineArchOfGirl.weight = SpineAjust.spineArchWeight;
			stoopOfGirl.weight = SpineAjust.stoopWeight;
		}
	}

	public static void SpineWaistSlider()
	{//弧度背部、弯腰滑动
		// IMGUI layout for OnGUI: each slider returns a value in the 0–1 range, which is written
		// straight into the static weight that Update reads.
		GUILayout.BeginHorizontal();
		SpineAjust.spineArchWeight = GUILayout.HorizontalSlider (SpineAjust.spineArchWeight, 0, 1f, GUILayout.Height(64));
		GUILayout.Label ("背部弧度", GUILayout.Width (120));
		GUILayout.EndHorizontal ();

		GUILayout.Space (40);

		GUILayout.BeginHorizontal ();
		SpineAjust.stoopWeight = GUILayout.HorizontalSlider (SpineAjust.stoopWeight, 0, 1f, GUILayout.Height(64));
		GUILayout.Label ("弯腰程度", GUILayout.Width (120));
		GUILayout.EndHorizontal();
	}
}
