/*
 * Poses a face rig in one of five fixed expressions by finding ten named scene objects and writing
 * literal local transforms onto them. Each public static method works alone. It looks up the
 * objects by name, then overwrites their local positions, and for the two brows and the upper and
 * lower mouth objects it also overwrites local rotation and scale. Nothing is kept between calls,
 * so presets can be called in any order and the last call decides every value it writes. The eye,
 * nose and mouth corner objects only get a position, so their rotation and scale stay as they were
 * before.
 */
using UnityEngine;
using System;

/// <summary>
/// The class holds no instance state, so callers use the static methods on the class itself, as in
/// ExpressionPresets.Happy(), without needing a component instance.
/// </summary>
[Serializable]
public class ExpressionPresets : MonoBehaviour
{
	//set expression to normal
	public static void Normal(){
		// GameObject.Find matches the exact name among active objects and returns null if none
		// match. A missing or inactive object makes the later transform access throw, and any
		// objects set before that point keep their new values, which leaves a partial pose.
		GameObject browLeft = GameObject.Find("browLeft");
		GameObject browRight = GameObject.Find("browRight");
		GameObject eyeDown = GameObject.Find("eyeDown");
		// The space and digit are part of the scene object's name and must match exactly. This
		// object is the right-side partner of eyeDown and is always placed at +x.
		GameObject eyeDown1 = GameObject.Find("eyeDown 1");
		GameObject noseLeft = GameObject.Find("noseLeft");
		GameObject noseRight = GameObject.Find("noseRight");
		GameObject mouthDown = GameObject.Find("mouthDown");
		GameObject mouthLeft = GameObject.Find("mouthLeft");
		GameObject mouthRight = GameObject.Find("mouthRight");
		GameObject mouthUp = GameObject.Find("mouthUp");
		
		//brow l
		browLeft.transform.localPosition = new Vector3(-0.0371f, 1.6366f, 0.0961f);
		// Zero angles and unit scale reset the brow, so tilt or scale from an earlier preset does
		// not carry into the neutral pose.
		browLeft.transform.localRotation = Quaternion.Euler(0,0,0);
		browLeft.transform.localScale = new Vector3(1,1,1);
		//brow r
		browRight.transform.localPosition = new Vector3(0.0371f, 1.6366f, 0.0961f);
		browRight.transform.localRotation = Quaternion.Euler(0,0,0);
		browRight.transform.localScale = new Vector3(1,1,1);
		//eyedown left
		eyeDown.transform.localPosition = new Vector3(-0.0302f, 1.6105f, 0.0948f);
		//eyedown right
		eyeDown1.transform.localPosition = new Vector3(0.0302f, 1.6105f, 0.0948f);
		//nose left
		noseLeft.transform.localPosition = new Vector3(-0.0151f, 1.5801f, 0.1047f);
		//nose right
		noseRight.transform.localPosition = new Vector3(0.0151f, 1.5801f, 0.1047f);
		//mouth down
		mouthDown.transform.localPosition = new Vector3(0, 1.5427f, 0.1023f);
		// Restoring unit scale matters after Anger, which shrinks both this object and mouthUp.
		mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthDown.transform.localScale = new Vector3(1,1,1);

		//mouthleft
		mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.5489f, 0.0938f);
		//mouth right
		mouthRight.transform.localPosition = new Vector3(0.0226f, 1.5489f, 0.0938f);
		//mouth top
		mouthUp.transform.localPosition = new Vector3(0, 1.5548f, 0.106f);
		mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthUp.transform.localScale = new Vector3(1,1,1);
	}

	//set expression to happy
	public static void Happy(){
		// Every preset repeats the same ten lookups, so renaming a scene object means editing all
		// five methods.
		GameObject browLeft = GameObject.Find("browLeft");
		GameObject browRight = GameObject.Find("browRight");
		GameObject eyeDown = GameObject.Find("eyeDown");
		GameObject eyeDown1 = GameObject.Find("eyeDown 1");
		GameObject noseLeft = GameObject.Find("noseLeft");
		GameObject noseRight = GameObject.Find("noseRight");
		GameObject mouthDown = GameObject.Find("mouthDown");
		GameObject mouthLeft = GameObject.Find("mouthLeft");
		GameObject mouthRight = GameObject.Find("mouthRight");
		GameObject mouthUp = GameObject.Find("mouthUp");
		
		//brow l
		browLeft.transform.localPosition = new Vector3(-0.0371f, 1.6366f, 0.0961f);
		// Angles above 180 wrap around, so 359.9845 is about -0.0155 degrees. The z tilts are
		// +7.1325 on the left and 351.4723, which is -8.5277, on the right, so the brows turn in
		// opposite directions.
		browLeft.transform.localRotation = Quaternion.Euler(359.9845f,0.2484f,7.1325f);
		browLeft.transform.localScale = new Vector3(1,1,1);
		//brow r
		browRight.transform.localPosition = new Vector3(0.0371f, 1.6366f, 0.0961f);
		browRight.transform.localRotation = Quaternion.Euler(359.9779f,359.7033f,351.4723f);
		browRight.transform.localScale = new Vector3(1,1,1);
		//eyedown left
		eyeDown.transform.localPosition = new Vector3(-0.0302f, 1.6133f, 0.0948f);
		//eyedown right
		eyeDown1.transform.localPosition = new Vector3(0.0302f, 1.6133f, 0.0948f);
		//nose left
		noseLeft.transform.localPosition = new Vector3(-0.0151f, 1.5801f, 0.1047f);
		//nose right
		noseRight.transform.localPosition = new Vector3(0.0151f, 1.5801f, 0.1047f);
		//mouth down
		mouthDown.transform.localPosition = new Vector3(0,1.5427f,0.1023f);
		mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthDown.transform.localScale = new Vector3(1,1,1);
		//mouthleft
		mouthLeft.transform.localPosition = new Vector3(-0.0259f, 1.555f, 0.0946f);
		//mouth right
		mouthRight.transform.localPosition = new Vector3(0.0257f, 1.5551f, 0.0942f);
		//mouth top
		mouthUp.transform.localPosition = new Vector3(0, 1.5548f, 0.106f);
		mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthUp.transform.localScale = new Vector3(1,1,1);
	}

	//set expression to anger
	public static void Anger(){
		GameObject browLeft = GameObject.Find("browLeft");
		GameObject browRight = GameObject.Find("browRight");
		GameObject eyeDown = GameObject.Find("eyeDown");
		GameObject eyeDown1 = GameObject.Find("eyeDown 1");
		GameObject noseLeft = GameObject.Find("noseLeft");
		GameObject noseRight = GameObject.Find("noseRight");
		GameObject mouthDown = GameObject.Find("mouthDown");
		GameObject mouthLeft = GameObject.Find("mouthLeft");
		GameObject mouthRight = GameObject.Find("mouthRight");
		GameObject mouthUp = GameObject.Find("mouthUp");
		
		//brow l
		browLeft.transform.localPosition = new Vector3(-0.0371f, 1.6326f, 0.0983f);
		// Besides tilting, Anger lowers both brows from y 1.6366 to 1.6326 and moves them forward
		// from z 0.0961 to 0.0983. Negative angles such as -9.3629 work the same as their wrapped
		// forms.
		browLeft.transform.localRotation = Quaternion.Euler(-1.8768f,-9.3629f,352.622f);
		browLeft.transform.localScale = new Vector3(1,1,1);
		//brow r
		browRight.transform.localPosition = new Vector3(0.0371f, 1.6326f, 0.0983f);
		browRight.transform.localRotation = Quaternion.Euler(4.8079f,-4.9404f,5.3149f);
		browRight.transform.localScale = new Vector3(1,1,1);
		//eyedown left
		eyeDown.transform.localPosition = new Vector3(-0.0302f, 1.6105f, 0.0948f);
		//eyedown right
		eyeDown1.transform.localPosition = new Vector3(0.0302f, 1.6105f, 0.0948f);
		//nose left
		noseLeft.transform.localPosition = new Vector3(-0.0151f, 1.5835f, 0.1047f);
		//nose right
		noseRight.transform.localPosition = new Vector3(0.0151f, 1.5835f, 0.1047f);
		//mouth down
		mouthDown.transform.localPosition = new Vector3(0, 1.542157f, 0.1094208f);
		mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);
		// Scale (0.8, 0.8, 1) shrinks the lower mouth to 80 percent in x and y and leaves depth
		// unchanged. The next preset's unit-scale write undoes this.
		mouthDown.transform.localScale = new Vector3(0.8f,0.8f,1);
		//mouthleft
		mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.542279f, 0.095f);
		//mouth right
		mouthRight.transform.localPosition = new Vector3(0.0226f, 1.542279f, 0.095f);
		//mouth top
		mouthUp.transform.localPosition = new Vector3(0, 1.554f, 0.1075f);
		mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);
		// Only x is scaled here, which narrows the upper mouth to 75 percent of its width.
		mouthUp.transform.localScale = new Vector3(0.75f,1,1);
	}

	
	//set expression to sorrow
	public static void Sorrow(){
		GameObject browLeft = GameObject.Find("browLeft");
		GameObject browRight = GameObject.Find("browRight");
		GameObject eyeDown = GameObject.Find("eyeDown");
		GameObject eyeDown1 = GameObject.Find("eyeDown 1");
		GameObject noseLeft = GameObject.Find("noseLeft");
		GameObject noseRight = GameObject.Find("noseRight");
		GameObject mouthDown = GameObject.Find("mouthDown");
		GameObject mouthLeft = GameObject.Find("mouthLeft");
		GameObject mouthRight = GameObject.Find("mouthRight");
		GameObject mouthUp = GameObject.Find("mouthUp");
		
		//brow l
		browLeft.transform.localPosition = new Vector3(-0.0371f, 1.6366f, 0.0961f);
		// The z tilts of 40.0677 on the left and 320.925 (-39.075) on the right are the largest
		// brow tilts among the presets. The signs are opposite, as in Happy.
		browLeft.transform.localRotation = Quaternion.Euler(359.53f,1.288f,40.0677f);
		browLeft.transform.localScale = new Vector3(1,1,1);
		//brow r
		browRight.transform.localPosition = new Vector3(0.0371f, 1.6366f, 0.0961f);
		browRight.transform.localRotation = Quaternion.Euler(359.552f,359.738f,320.925f);
		browRight.transform.localScale = new Vector3(1,1,1);
		//eyedown left
		eyeDown.transform.localPosition = new Vector3(-0.0302f, 1.6105f, 0.0948f);
		//eyedown right
		eyeDown1.transform.localPosition = new Vector3(0.0302f, 1.6105f, 0.0948f);
		//nose left
		noseLeft.transform.localPosition = new Vector3(-0.0151f, 1.5801f, 0.1047f);
		//nose right
		noseRight.transform.localPosition = new Vector3(0.0151f, 1.5801f, 0.1047f);
		//mouth down
		mouthDown.transform.localPosition = new Vector3(0, 1.5427f, 0.1023f);
		mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);
		// The sorrow mouth shape comes only from the corner positions that follow. The corners
		// drop from y 1.5489 to 1.5434 and spread from x ±0.0226 to ±0.0255.
		mouthDown.transform.localScale = new Vector3(1,1,1);
		//mouthleft
		mouthLeft.transform.localPosition = new Vector3(-0.0255f, 1.5434f, 0.0938f);
		//mouth right
		mouthRight.transform.localPosition = new Vector3(0.0255f, 1.5434f, 0.0938f);
		//mouth top
		mouthUp.transform.localPosition = new Vector3(0, 1.5548f, 0.106f);
		mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthUp.transform.localScale = new Vector3(1,1,1);
	}

	
	//set expression to laugh
	public static void Laugh(){
		GameObject browLeft = GameObject.Find("browLeft");
		GameObject browRight = GameObject.Find("browRight");
		GameObject eyeDown = GameObject.Find("eyeDown");
		GameObject eyeDown1 = GameObject.Find("eyeDown 1");
		GameObject noseLeft = GameObject.Find("noseLeft");
		GameObject noseRight = GameObject.Find("noseRight");
		GameObject mouthDown = GameObject.Find("mouthDown");
		GameObject mouthLeft = GameObject.Find("mouthLeft");
		GameObject mouthRight = GameObject.Find("mouthRight");
		GameObject mouthUp = GameObject.Find("mouthUp");
		
		//brow l
		browLeft.transform.localPosition = new Vector3(-0.0371f, 1.6366f, 0.0961f);
		// The z tilts are 21.108 on the left and 337.2364 (-22.7636) on the right, which is
		// between the Happy and Sorrow amounts.
		browLeft.transform.localRotation = Quaternion.Euler(359.8657f,0.7205f,21.10798f);
		browLeft.transform.localScale = new Vector3(1,1,1);
		//brow r
		browRight.transform.localPosition = new Vector3(0.0371f, 1.6366f, 0.0961f);
		browRight.transform.localRotation = Quaternion.Euler(359.8442f,359.2258f,337.2364f);
		browRight.transform.localScale = new Vector3(1,1,1);
		//eyedown left
		eyeDown.transform.localPosition = new Vector3(-0.0302f, 1.61678600f, 0.0957253f);
		//eyedown right
		eyeDown1.transform.localPosition = new Vector3(0.0302f, 1.61678600f, 0.0957253f);
		//nose left
		noseLeft.transform.localPosition = new Vector3(-0.0151f, 1.582834f, 0.1047f);
		//nose right
		noseRight.transform.localPosition = new Vector3(0.0151f, 1.582834f, 0.1047f);
		//mouth down
		mouthDown.transform.localPosition = new Vector3(0,1.53951f,0.1023f);
		// Laugh lowers mouthDown to y 1.53951 and raises mouthUp to 1.561166. The vertical gap
		// grows from the neutral 1.5548 - 1.5427 = 0.0121 to 1.561166 - 1.53951 = 0.021656.
		mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthDown.transform.localScale = new Vector3(1,1,1);
		//mouthleft
		mouthLeft.transform.localPosition = new Vector3(-0.03097169f, 1.557666f,0.08390669f);
		//mouth right
		mouthRight.transform.localPosition = new Vector3(0.03159642f, 1.559782f,0.08350629f);
		//mouth top
		mouthUp.transform.localPosition = new Vector3(0, 1.561166f, 0.106f);
		// Unit rotation and scale are written again here so that Anger's narrowed upper mouth does
		// not remain after switching to Laugh.
		mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);
		mouthUp.transform.localScale = new Vector3(1,1,1);
	}

}
