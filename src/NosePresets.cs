/*
 * Five static presets each pose the same six named nose objects into one fixed shape. Each preset
 * finds the objects with GameObject.Find and writes literal values into chosen local-position
 * axes. It also sets every local rotation and scale. All five write exactly the same axes,
 * rotations and scales, so any preset fully replaces the one applied before it, and calling order
 * does not matter. Axes no preset writes, such as the nostrils' z, keep their current scene
 * values. Nothing is stored between calls.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NosePresets : MonoBehaviour {

	/// <summary>
	/// Baseline shape with every rotation zero and every scale one: bridge y 1.599, z 0.1069;
	/// nostrils x ±0.0151, y 1.58; philtrum y 1.57; root y 1.6131, z 0.1; tip y 1.5784, z 0.117.
	/// The other presets read best as changes to these numbers.
	/// </summary>
	public static void Normal(){
		// All six objects must be active in the scene, since GameObject.Find returns null
		// otherwise. The first transform access on a missing one then throws, after the parts
		// before it have already been moved.
		GameObject noseBridge;
		noseBridge=GameObject.Find("noseBridge");

		GameObject noseLeft;
		noseLeft=GameObject.Find("noseLeft");

		GameObject noseRight;
		noseRight=GameObject.Find("noseRight");

		GameObject nosePhiltrum;
		nosePhiltrum=GameObject.Find("nosePhiltrum");

		GameObject noseRoot;
		noseRoot=GameObject.Find("noseRoot");

		GameObject noseTip;
		noseTip=GameObject.Find("noseTip");

		// Vector3 is a value type, so the position is copied out, one axis is changed and the
		// whole vector is assigned back. This keeps the bridge's x and z as they were.
		float noseHeightNormal = 1.5990f;
		
		Vector3 noseBridgeDefaultPosition = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition.y=noseHeightNormal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition;
		
		// localPosition is read again so the y just written is kept and only z changes. Every part
		// below uses this same read-modify-write pair per axis.
		float noseBridgeDefaultHorizontal = 0.1069f;
		Vector3 noseBridgeDefaultPosition_H = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition_H.z=noseBridgeDefaultHorizontal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition_H;

		// Rotation and scale are written outright, which clears any tilt or stretch left by
		// another preset, such as Hawk's 20° bridge turn or Snub's 1.5 scales.
		noseBridge.transform.localRotation = Quaternion.Euler(0,0,0);
		noseBridge.transform.localScale=new Vector3(1,1,1);

				
		// The nostrils mirror each other across x = 0, left at -0.0151 and right at +0.0151, both
		// at height 1.58.
		float noseLeftDefaultHorizontal = -0.0151f;
		Vector3 noseLeftDefaultPosition_H = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_H.x=noseLeftDefaultHorizontal;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_H;
		
		float noseLeftDefaultVertical = 1.58f;
		Vector3 noseLeftDefaultPosition_V = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_V.y=noseLeftDefaultVertical;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_V;
		
		noseLeft.transform.localRotation = Quaternion.Euler(0,0,0);
		noseLeft.transform.localScale=new Vector3(1,1,1);

		float noseRightDefaultHorizontal = 0.0151f;
		Vector3 noseRightDefaultPosition_H = noseRight.transform.localPosition;
		noseRightDefaultPosition_H.x=noseRightDefaultHorizontal;
		noseRight.transform.localPosition=noseRightDefaultPosition_H;
		
		float noseRightDefaultVertical = 1.58f;
		Vector3 noseRightDefaultPosition_V = noseRight.transform.localPosition;
		noseRightDefaultPosition_V.y=noseRightDefaultVertical;
		noseRight.transform.localPosition=noseRightDefaultPosition_V;
		
		noseRight.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRight.transform.localScale=new Vector3(1,1,1);

		// The philtrum gets only a y value, so its x and z stay where the scene put them. Its 1.57
		// height is the same in all five presets.
		float nosePhiltrumDefaultVertical = 1.57f;
		Vector3 nosePhiltrumDefaultPosition_V = nosePhiltrum.transform.localPosition;
		nosePhiltrumDefaultPosition_V.y=nosePhiltrumDefaultVertical;
		nosePhiltrum.transform.localPosition=nosePhiltrumDefaultPosition_V;

		nosePhiltrum.transform.localRotation = Quaternion.Euler(0,0,0);
		nosePhiltrum.transform.localScale=new Vector3(1,1,1);
		
		// The root sits highest of the parts, at 1.6131 against the bridge's 1.599. Its height is
		// the same in every preset, and only Greek moves its z.
		float noseRootDefaultVertical = 1.6131f;
		Vector3 noseRootDefaultPosition_V = noseRoot.transform.localPosition;
		noseRootDefaultPosition_V.y=noseRootDefaultVertical;
		noseRoot.transform.localPosition=noseRootDefaultPosition_V;
		
		float noseRootDefaultHorizontal = 0.1f;
		Vector3 noseRootDefaultPosition_H = noseRoot.transform.localPosition;
		noseRootDefaultPosition_H.z=noseRootDefaultHorizontal;
		noseRoot.transform.localPosition=noseRootDefaultPosition_H;

		noseRoot.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRoot.transform.localScale=new Vector3(1,1,1);


		
		// The tip sits just below the nostrils (1.5784 against 1.58) and has the largest z of the
		// parts that get one (0.117 against 0.1069 and 0.1).
		float noseTipDefaultVertical = 1.5784f;
		Vector3 noseTipDefaultPosition_V = noseTip.transform.localPosition;
		noseTipDefaultPosition_V.y=noseTipDefaultVertical;
		noseTip.transform.localPosition=noseTipDefaultPosition_V;
		
		float noseTipDefaultHorizontal = 0.117f;
		Vector3 noseTipDefaultPosition_H = noseTip.transform.localPosition;
		noseTipDefaultPosition_H.z=noseTipDefaultHorizontal;
		noseTip.transform.localPosition=noseTipDefaultPosition_H;

		noseTip.transform.localRotation = Quaternion.Euler(0,0,0);
		noseTip.transform.localScale=new Vector3(1,1,1);

		
		
	}

	/// <summary>
	/// Same as Normal except the nostrils and tip. The nostrils rise to 1.582 and tilt about local
	/// x, and the tip rises above them.
	/// </summary>
	public static void Upturn(){
		GameObject noseBridge;
		noseBridge=GameObject.Find("noseBridge");
		
		GameObject noseLeft;
		noseLeft=GameObject.Find("noseLeft");
		
		GameObject noseRight;
		noseRight=GameObject.Find("noseRight");
		
		GameObject nosePhiltrum;
		nosePhiltrum=GameObject.Find("nosePhiltrum");
		
		GameObject noseRoot;
		noseRoot=GameObject.Find("noseRoot");
		
		GameObject noseTip;
		noseTip=GameObject.Find("noseTip");
		
		float noseHeightNormal = 1.5990f;
		
		Vector3 noseBridgeDefaultPosition = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition.y=noseHeightNormal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition;
		
		float noseBridgeDefaultHorizontal = 0.1069f;
		Vector3 noseBridgeDefaultPosition_H = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition_H.z=noseBridgeDefaultHorizontal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition_H;

		noseBridge.transform.localRotation = Quaternion.Euler(0,0,0);
		noseBridge.transform.localScale=new Vector3(1,1,1);
		
		
		// Nostril spacing stays at Normal's ±0.0151. Only their height and tilt differ here.
		float noseLeftDefaultHorizontal = -0.0151f;
		Vector3 noseLeftDefaultPosition_H = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_H.x=noseLeftDefaultHorizontal;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_H;
		
		float noseLeftDefaultVertical = 1.582f;
		Vector3 noseLeftDefaultPosition_V = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_V.y=noseLeftDefaultVertical;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_V;
		
		// Euler(325, 0, 0) is the same turn as -35° about local x. Both nostrils get it, so the
		// pair stays mirrored.
		noseLeft.transform.localRotation = Quaternion.Euler(325,0,0);
		noseLeft.transform.localScale=new Vector3(1,1,1);
		
		float noseRightDefaultHorizontal = 0.0151f;
		Vector3 noseRightDefaultPosition_H = noseRight.transform.localPosition;
		noseRightDefaultPosition_H.x=noseRightDefaultHorizontal;
		noseRight.transform.localPosition=noseRightDefaultPosition_H;
		
		float noseRightDefaultVertical = 1.582f;
		Vector3 noseRightDefaultPosition_V = noseRight.transform.localPosition;
		noseRightDefaultPosition_V.y=noseRightDefaultVertical;
		noseRight.transform.localPosition=noseRightDefaultPosition_V;
		
		noseRight.transform.localRotation = Quaternion.Euler(325,0,0);
		noseRight.transform.localScale=new Vector3(1,1,1);
		
		float nosePhiltrumDefaultVertical = 1.57f;
		Vector3 nosePhiltrumDefaultPosition_V = nosePhiltrum.transform.localPosition;
		nosePhiltrumDefaultPosition_V.y=nosePhiltrumDefaultVertical;
		nosePhiltrum.transform.localPosition=nosePhiltrumDefaultPosition_V;
		
		nosePhiltrum.transform.localRotation = Quaternion.Euler(0,0,0);
		nosePhiltrum.transform.localScale=new Vector3(1,1,1);
		
		float noseRootDefaultVertical = 1.6131f;
		Vector3 noseRootDefaultPosition_V = noseRoot.transform.localPosition;
		noseRootDefaultPosition_V.y=noseRootDefaultVertical;
		noseRoot.transform.localPosition=noseRootDefaultPosition_V;
		
		float noseRootDefaultHorizontal = 0.1f;
		Vector3 noseRootDefaultPosition_H = noseRoot.transform.localPosition;
		noseRootDefaultPosition_H.z=noseRootDefaultHorizontal;
		noseRoot.transform.localPosition=noseRootDefaultPosition_H;

		noseRoot.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRoot.transform.localScale=new Vector3(1,1,1);
		
		
		
		// At 1.585 the tip is 0.0066 above Normal's 1.5784 and 0.003 above these nostrils' 1.582.
		float noseTipDefaultVertical = 1.585f;
		Vector3 noseTipDefaultPosition_V = noseTip.transform.localPosition;
		noseTipDefaultPosition_V.y=noseTipDefaultVertical;
		noseTip.transform.localPosition=noseTipDefaultPosition_V;
		
		float noseTipDefaultHorizontal = 0.117f;
		Vector3 noseTipDefaultPosition_H = noseTip.transform.localPosition;
		noseTipDefaultPosition_H.z=noseTipDefaultHorizontal;
		noseTip.transform.localPosition=noseTipDefaultPosition_H;
		
		noseTip.transform.localRotation = Quaternion.Euler(0,0,0);
		noseTip.transform.localScale=new Vector3(1,1,1);
		
		
		
	}

	/// <summary>
	/// Changes only the bridge and tip from Normal. The nostrils, philtrum and root keep Normal's
	/// exact values.
	/// </summary>
	public static void Hawk(){
		GameObject noseBridge;
		noseBridge=GameObject.Find("noseBridge");
		
		GameObject noseLeft;
		noseLeft=GameObject.Find("noseLeft");
		
		GameObject noseRight;
		noseRight=GameObject.Find("noseRight");
		
		GameObject nosePhiltrum;
		nosePhiltrum=GameObject.Find("nosePhiltrum");
		
		GameObject noseRoot;
		noseRoot=GameObject.Find("noseRoot");
		
		GameObject noseTip;
		noseTip=GameObject.Find("noseTip");
		
		// The bridge goes to y 1.600 and, below, z 0.110, each slightly above Normal's 1.599 and
		// 0.1069.
		float noseHeightNormal = 1.6000f;
		
		Vector3 noseBridgeDefaultPosition = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition.y=noseHeightNormal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition;
		
		float noseBridgeDefaultHorizontal = 0.1100f;
		Vector3 noseBridgeDefaultPosition_H = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition_H.z=noseBridgeDefaultHorizontal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition_H;
		
		// This 20° turn about local x is the only bridge rotation in any preset. The other four
		// reset it to zero.
		noseBridge.transform.localRotation = Quaternion.Euler(20,0,0);
		noseBridge.transform.localScale=new Vector3(1,1,1);
		
		
		float noseLeftDefaultHorizontal = -0.0151f;
		Vector3 noseLeftDefaultPosition_H = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_H.x=noseLeftDefaultHorizontal;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_H;
		
		float noseLeftDefaultVertical = 1.580f;
		Vector3 noseLeftDefaultPosition_V = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_V.y=noseLeftDefaultVertical;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_V;

		noseLeft.transform.localRotation = Quaternion.Euler(0,0,0);
		noseLeft.transform.localScale=new Vector3(1,1,1);

		float noseRightDefaultHorizontal = 0.0151f;
		Vector3 noseRightDefaultPosition_H = noseRight.transform.localPosition;
		noseRightDefaultPosition_H.x=noseRightDefaultHorizontal;
		noseRight.transform.localPosition=noseRightDefaultPosition_H;
		
		float noseRightDefaultVertical = 1.580f;
		Vector3 noseRightDefaultPosition_V = noseRight.transform.localPosition;
		noseRightDefaultPosition_V.y=noseRightDefaultVertical;
		noseRight.transform.localPosition=noseRightDefaultPosition_V;

		noseRight.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRight.transform.localScale=new Vector3(1,1,1);

		
		float nosePhiltrumDefaultVertical = 1.57f;
		Vector3 nosePhiltrumDefaultPosition_V = nosePhiltrum.transform.localPosition;
		nosePhiltrumDefaultPosition_V.y=nosePhiltrumDefaultVertical;
		nosePhiltrum.transform.localPosition=nosePhiltrumDefaultPosition_V;

		nosePhiltrum.transform.localRotation = Quaternion.Euler(0,0,0);
		nosePhiltrum.transform.localScale=new Vector3(1,1,1);

		float noseRootDefaultVertical = 1.6131f;
		Vector3 noseRootDefaultPosition_V = noseRoot.transform.localPosition;
		noseRootDefaultPosition_V.y=noseRootDefaultVertical;
		noseRoot.transform.localPosition=noseRootDefaultPosition_V;
		
		float noseRootDefaultHorizontal = 0.1f;
		Vector3 noseRootDefaultPosition_H = noseRoot.transform.localPosition;
		noseRootDefaultPosition_H.z=noseRootDefaultHorizontal;
		noseRoot.transform.localPosition=noseRootDefaultPosition_H;

		noseRoot.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRoot.transform.localScale=new Vector3(1,1,1);

		
		// A tip height of 1.57 equals the philtrum's height and is 0.0084 below Normal's tip.
		float noseTipDefaultVertical = 1.57f;
		Vector3 noseTipDefaultPosition_V = noseTip.transform.localPosition;
		noseTipDefaultPosition_V.y=noseTipDefaultVertical;
		noseTip.transform.localPosition=noseTipDefaultPosition_V;
		
		// z 0.12 is also the tip depth in Snub and Greek.
		float noseTipDefaultHorizontal = 0.12f;
		Vector3 noseTipDefaultPosition_H = noseTip.transform.localPosition;
		noseTipDefaultPosition_H.z=noseTipDefaultHorizontal;
		noseTip.transform.localPosition=noseTipDefaultPosition_H;
		
		// The tip turns 45° about local x. No other preset rotates the tip.
		noseTip.transform.localRotation = Quaternion.Euler(45,0,0);
		noseTip.transform.localScale=new Vector3(1,1,1);
		
		
		

	}

	/// <summary>
	/// Widens and enlarges the nostrils and enlarges the tip, keeping Normal's heights. The bridge,
	/// philtrum and root match Normal exactly.
	/// </summary>
	public static void Snub(){
		GameObject noseBridge;
		noseBridge=GameObject.Find("noseBridge");

		GameObject noseLeft;
		noseLeft=GameObject.Find("noseLeft");
		
		GameObject noseRight;
		noseRight=GameObject.Find("noseRight");
		
		GameObject nosePhiltrum;
		nosePhiltrum=GameObject.Find("nosePhiltrum");
		
		GameObject noseRoot;
		noseRoot=GameObject.Find("noseRoot");
		
		GameObject noseTip;
		noseTip=GameObject.Find("noseTip");
		
		float noseHeightNormal = 1.5990f;
		
		Vector3 noseBridgeDefaultPosition = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition.y=noseHeightNormal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition;
		
		float noseBridgeDefaultHorizontal = 0.1069f;
		Vector3 noseBridgeDefaultPosition_H = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition_H.z=noseBridgeDefaultHorizontal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition_H;

		noseBridge.transform.localRotation = Quaternion.Euler(0,0,0);
		noseBridge.transform.localScale=new Vector3(1,1,1);
		
		// The nostrils spread to ±0.0185, each 0.0034 further from x = 0 than Normal's ±0.0151.
		float noseLeftDefaultHorizontal = -0.0185f;
		Vector3 noseLeftDefaultPosition_H = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_H.x=noseLeftDefaultHorizontal;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_H;
		
		float noseLeftDefaultVertical = 1.58f;
		Vector3 noseLeftDefaultPosition_V = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_V.y=noseLeftDefaultVertical;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_V;
		
		noseLeft.transform.localRotation = Quaternion.Euler(0,0,0);
		// Scale 1.5 on x and z but 1 on y makes each nostril wider and deeper without making it
		// taller. The right nostril gets the same scale, so the pair stays symmetric.
		noseLeft.transform.localScale=new Vector3(1.5f,1,1.5f);
		
		float noseRightDefaultHorizontal = 0.0185f;
		Vector3 noseRightDefaultPosition_H = noseRight.transform.localPosition;
		noseRightDefaultPosition_H.x=noseRightDefaultHorizontal;
		noseRight.transform.localPosition=noseRightDefaultPosition_H;
		
		float noseRightDefaultVertical = 1.58f;
		Vector3 noseRightDefaultPosition_V = noseRight.transform.localPosition;
		noseRightDefaultPosition_V.y=noseRightDefaultVertical;
		noseRight.transform.localPosition=noseRightDefaultPosition_V;
		
		noseRight.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRight.transform.localScale=new Vector3(1.5f,1,1.5f);
		
		float nosePhiltrumDefaultVertical = 1.57f;
		Vector3 nosePhiltrumDefaultPosition_V = nosePhiltrum.transform.localPosition;
		nosePhiltrumDefaultPosition_V.y=nosePhiltrumDefaultVertical;
		nosePhiltrum.transform.localPosition=nosePhiltrumDefaultPosition_V;
		
		nosePhiltrum.transform.localRotation = Quaternion.Euler(0,0,0);
		nosePhiltrum.transform.localScale=new Vector3(1,1,1);

		float noseRootDefaultVertical = 1.6131f;
		Vector3 noseRootDefaultPosition_V = noseRoot.transform.localPosition;
		noseRootDefaultPosition_V.y=noseRootDefaultVertical;
		noseRoot.transform.localPosition=noseRootDefaultPosition_V;
		
		float noseRootDefaultHorizontal = 0.1f;
		Vector3 noseRootDefaultPosition_H = noseRoot.transform.localPosition;
		noseRootDefaultPosition_H.z=noseRootDefaultHorizontal;
		noseRoot.transform.localPosition=noseRootDefaultPosition_H;

		noseRoot.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRoot.transform.localScale=new Vector3(1,1,1);
		
		
		float noseTipDefaultVertical = 1.5784f;
		Vector3 noseTipDefaultPosition_V = noseTip.transform.localPosition;
		noseTipDefaultPosition_V.y=noseTipDefaultVertical;
		noseTip.transform.localPosition=noseTipDefaultPosition_V;
		
		// The tip keeps Normal's height of 1.5784 but moves to z 0.12.
		float noseTipDefaultHorizontal = 0.12f;
		Vector3 noseTipDefaultPosition_H = noseTip.transform.localPosition;
		noseTipDefaultPosition_H.z=noseTipDefaultHorizontal;
		noseTip.transform.localPosition=noseTipDefaultPosition_H;

		noseTip.transform.localRotation = Quaternion.Euler(0,0,0);
		// Unlike the nostrils, the tip is scaled evenly by 1.5 on all three axes.
		noseTip.transform.localScale=new Vector3(1.5f,1.5f,1.5f);
		
		
	}

	/// <summary>
	/// Narrows the nostrils, raises the z of the bridge, root and tip, and lowers the tip slightly.
	/// As in Normal, all rotations are zero and all scales are one.
	/// </summary>
	public static void Greek(){
		GameObject noseBridge;
		noseBridge=GameObject.Find("noseBridge");
		
		GameObject noseLeft;
		noseLeft=GameObject.Find("noseLeft");
		
		GameObject noseRight;
		noseRight=GameObject.Find("noseRight");
		
		GameObject nosePhiltrum;
		nosePhiltrum=GameObject.Find("nosePhiltrum");
		
		GameObject noseRoot;
		noseRoot=GameObject.Find("noseRoot");
		
		GameObject noseTip;
		noseTip=GameObject.Find("noseTip");
		
		float noseHeightNormal = 1.5990f;
		
		Vector3 noseBridgeDefaultPosition = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition.y=noseHeightNormal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition;
		
		float noseBridgeDefaultHorizontal = 0.1100f;
		Vector3 noseBridgeDefaultPosition_H = noseBridge.transform.localPosition;
		noseBridgeDefaultPosition_H.z=noseBridgeDefaultHorizontal;
		noseBridge.transform.localPosition=noseBridgeDefaultPosition_H;

		noseBridge.transform.localRotation = Quaternion.Euler(0,0,0);
		noseBridge.transform.localScale=new Vector3(1,1,1);
		
		
		// At ±0.0135 the nostrils are closest together of the five presets (the others use ±0.0151
		// or ±0.0185).
		float noseLeftDefaultHorizontal = -0.0135f;
		Vector3 noseLeftDefaultPosition_H = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_H.x=noseLeftDefaultHorizontal;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_H;
		
		float noseLeftDefaultVertical = 1.58f;
		Vector3 noseLeftDefaultPosition_V = noseLeft.transform.localPosition;
		noseLeftDefaultPosition_V.y=noseLeftDefaultVertical;
		noseLeft.transform.localPosition=noseLeftDefaultPosition_V;
		
		noseLeft.transform.localRotation = Quaternion.Euler(0,0,0);
		noseLeft.transform.localScale=new Vector3(1,1,1);
		
		float noseRightDefaultHorizontal = 0.0135f;
		Vector3 noseRightDefaultPosition_H = noseRight.transform.localPosition;
		noseRightDefaultPosition_H.x=noseRightDefaultHorizontal;
		noseRight.transform.localPosition=noseRightDefaultPosition_H;
		
		float noseRightDefaultVertical = 1.58f;
		Vector3 noseRightDefaultPosition_V = noseRight.transform.localPosition;
		noseRightDefaultPosition_V.y=noseRightDefaultVertical;
		noseRight.transform.localPosition=noseRightDefaultPosition_V;
		
		noseRight.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRight.transform.localScale=new Vector3(1,1,1);

		
		float nosePhiltrumDefaultVertical = 1.57f;
		Vector3 nosePhiltrumDefaultPosition_V = nosePhiltrum.transform.localPosition;
		nosePhiltrumDefaultPosition_V.y=nosePhiltrumDefaultVertical;
		nosePhiltrum.transform.localPosition=nosePhiltrumDefaultPosition_V;
		
		nosePhiltrum.transform.localRotation = Quaternion.Euler(0,0,0);
		nosePhiltrum.transform.localScale=new Vector3(1,1,1);
		
		float noseRootDefaultVertical = 1.6131f;
		Vector3 noseRootDefaultPosition_V = noseRoot.transform.localPosition;
		noseRootDefaultPosition_V.y=noseRootDefaultVertical;
		noseRoot.transform.localPosition=noseRootDefaultPosition_V;
		
		// Greek is the only preset that moves the root off z 0.1. It places root, bridge and tip
		// at z 0.104, 0.110 and 0.120.
		float noseRootDefaultHorizontal = 0.104f;
		Vector3 noseRootDefaultPosition_H = noseRoot.transform.localPosition;
		noseRootDefaultPosition_H.z=noseRootDefaultHorizontal;
		noseRoot.transform.localPosition=noseRootDefaultPosition_H;
		
		noseRoot.transform.localRotation = Quaternion.Euler(0,0,0);
		noseRoot.transform.localScale=new Vector3(1,1,1);
		
		
		// A tip height of 1.576 lies between Normal's 1.5784 and Hawk's 1.57.
		float noseTipDefaultVertical = 1.576f;
		Vector3 noseTipDefaultPosition_V = noseTip.transform.localPosition;
		noseTipDefaultPosition_V.y=noseTipDefaultVertical;
		noseTip.transform.localPosition=noseTipDefaultPosition_V;
		
		float noseTipDefaultHorizontal = 0.12f;
		Vector3 noseTipDefaultPosition_H = noseTip.transform.localPosition;
		noseTipDefaultPosition_H.z=noseTipDefaultHorizontal;
		noseTip.transform.localPosition=noseTipDefaultPosition_H;
		
		noseTip.transform.localRotation = Quaternion.Euler(0,0,0);
		noseTip.transform.localScale=new Vector3(1,1,1);
		
		
		
	}


}
