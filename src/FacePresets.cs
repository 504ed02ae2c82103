/*
 * Reshapes a face rig by finding five scene objects by name and writing fixed local positions,
 * rotations and jaw scales to them. Normal writes complete positions and identity rotations. The
 * other four presets each change only two axes per object: x and y for the face sides, x and z for
 * the jawbones. The remaining axes and all rotations stay as the previous preset or the scene left
 * them. GameObject.Find returns null when no active object has the name, and the transform access
 * that follows then throws.
 */
using System;
using UnityEngine;

[Serializable]
public class FacePresets : MonoBehaviour
{
	/// <summary>
	/// Normal writes full vectors, so it restores x, y and z together. The left and right values
	/// nearly mirror each other in x, about ±0.043 for the face sides and ±0.0487 for the jawbones.
	/// </summary>
	public static void Normal()
	{
		// Find only sees active objects and does a scene search, and each preset repeats all five
		// lookups on every call.
		GameObject faceLeft = GameObject.Find("faceLeft");
		GameObject faceRight = GameObject.Find("faceRight");
		GameObject jawboneLeft = GameObject.Find("jawboneLeft");
		GameObject jawboneRight = GameObject.Find("jawboneRight");
		GameObject jaw = GameObject.Find("jaw");
		faceLeft.transform.localPosition = new Vector3(-0.04303306f, 1.543951f, 0.06463526f);
		// Rotations are reset to identity only in Normal; the other presets never write them.
		faceLeft.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		faceRight.transform.localPosition = new Vector3(0.04300752f, 1.543969f, 0.06462723f);
		faceRight.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		jawboneLeft.transform.localPosition = new Vector3(-0.04869675f, 1.5542f, 0.03128425f);
		jawboneLeft.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		jawboneRight.transform.localPosition = new Vector3(0.0486965f, 1.5542f, 0.03128425f);
		jawboneRight.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		// No preset sets the jaw's position, only its rotation and scale.
		jaw.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		jaw.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Round moves the face sides out to x ±0.05 and down to y 1.54. It moves the jawbones to x
	/// ±0.052 and back to z 0.02, and leaves the jaw unscaled.
	/// </summary>
	public static void Round()
	{
		GameObject faceLeft = GameObject.Find("faceLeft");
		GameObject faceRight = GameObject.Find("faceRight");
		GameObject jawboneLeft = GameObject.Find("jawboneLeft");
		GameObject jawboneRight = GameObject.Find("jawboneRight");
		GameObject jaw = GameObject.Find("jaw");
		// Vector3 is a struct, so each edit reads a copy, changes one component and writes it
		// back. Assigning transform.localPosition.x directly would not compile. The second read
		// sees the first write, so x and y both stick.
		Vector3 localPosition = faceLeft.transform.localPosition;
		localPosition.x = -0.05f;
		faceLeft.transform.localPosition = localPosition;
		Vector3 localPosition2 = faceLeft.transform.localPosition;
		localPosition2.y = 1.54f;
		faceLeft.transform.localPosition = localPosition2;
		Vector3 localPosition3 = faceRight.transform.localPosition;
		localPosition3.x = 0.05f;
		faceRight.transform.localPosition = localPosition3;
		Vector3 localPosition4 = faceRight.transform.localPosition;
		localPosition4.y = 1.54f;
		faceRight.transform.localPosition = localPosition4;
		Vector3 localPosition5 = jawboneLeft.transform.localPosition;
		localPosition5.x = -0.052f;
		jawboneLeft.transform.localPosition = localPosition5;
		Vector3 localPosition6 = jawboneLeft.transform.localPosition;
		localPosition6.z = 0.02f;
		jawboneLeft.transform.localPosition = localPosition6;
		Vector3 localPosition7 = jawboneRight.transform.localPosition;
		localPosition7.x = 0.052f;
		jawboneRight.transform.localPosition = localPosition7;
		Vector3 localPosition8 = jawboneRight.transform.localPosition;
		localPosition8.z = 0.02f;
		jawboneRight.transform.localPosition = localPosition8;
		// A scale of 1 on every axis undoes the widening or narrowing that Square, Triangle or
		// Width left on the jaw.
		jaw.transform.localScale = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Square pushes both the face sides and the jawbones to x ±0.055, the widest values of any
	/// preset. It keeps the same y and z as Round.
	/// </summary>
	public static void Square()
	{
		GameObject faceLeft = GameObject.Find("faceLeft");
		GameObject faceRight = GameObject.Find("faceRight");
		GameObject jawboneLeft = GameObject.Find("jawboneLeft");
		GameObject jawboneRight = GameObject.Find("jawboneRight");
		GameObject jaw = GameObject.Find("jaw");
		Vector3 localPosition = faceLeft.transform.localPosition;
		localPosition.x = -0.055f;
		faceLeft.transform.localPosition = localPosition;
		Vector3 localPosition2 = faceLeft.transform.localPosition;
		localPosition2.y = 1.54f;
		faceLeft.transform.localPosition = localPosition2;
		Vector3 localPosition3 = faceRight.transform.localPosition;
		localPosition3.x = 0.055f;
		faceRight.transform.localPosition = localPosition3;
		Vector3 localPosition4 = faceRight.transform.localPosition;
		localPosition4.y = 1.54f;
		faceRight.transform.localPosition = localPosition4;
		Vector3 localPosition5 = jawboneLeft.transform.localPosition;
		localPosition5.x = -0.055f;
		jawboneLeft.transform.localPosition = localPosition5;
		Vector3 localPosition6 = jawboneLeft.transform.localPosition;
		localPosition6.z = 0.02f;
		jawboneLeft.transform.localPosition = localPosition6;
		Vector3 localPosition7 = jawboneRight.transform.localPosition;
		localPosition7.x = 0.055f;
		jawboneRight.transform.localPosition = localPosition7;
		Vector3 localPosition8 = jawboneRight.transform.localPosition;
		localPosition8.z = 0.02f;
		jawboneRight.transform.localPosition = localPosition8;
		// The jaw is stretched 1.8 times along x only. Its y and z scales stay 1.
		jaw.transform.localScale = new Vector3(1.8f, 1f, 1f);
	}

	/// <summary>
	/// Triangle narrows the face sides to x ±0.035. The jawbones stay close to Normal at x ±0.049
	/// and z 0.031.
	/// </summary>
	public static void Triangle()
	{
		GameObject faceLeft = GameObject.Find("faceLeft");
		GameObject faceRight = GameObject.Find("faceRight");
		GameObject jawboneLeft = GameObject.Find("jawboneLeft");
		GameObject jawboneRight = GameObject.Find("jawboneRight");
		GameObject jaw = GameObject.Find("jaw");
		Vector3 localPosition = faceLeft.transform.localPosition;
		localPosition.x = -0.035f;
		faceLeft.transform.localPosition = localPosition;
		Vector3 localPosition2 = faceLeft.transform.localPosition;
		localPosition2.y = 1.54f;
		faceLeft.transform.localPosition = localPosition2;
		Vector3 localPosition3 = faceRight.transform.localPosition;
		localPosition3.x = 0.035f;
		faceRight.transform.localPosition = localPosition3;
		Vector3 localPosition4 = faceRight.transform.localPosition;
		localPosition4.y = 1.54f;
		faceRight.transform.localPosition = localPosition4;
		Vector3 localPosition5 = jawboneLeft.transform.localPosition;
		localPosition5.x = -0.049f;
		jawboneLeft.transform.localPosition = localPosition5;
		Vector3 localPosition6 = jawboneLeft.transform.localPosition;
		localPosition6.z = 0.031f;
		jawboneLeft.transform.localPosition = localPosition6;
		Vector3 localPosition7 = jawboneRight.transform.localPosition;
		localPosition7.x = 0.049f;
		jawboneRight.transform.localPosition = localPosition7;
		Vector3 localPosition8 = jawboneRight.transform.localPosition;
		localPosition8.z = 0.031f;
		jawboneRight.transform.localPosition = localPosition8;
		// Halving the jaw along x narrows the lower face, and Width uses the same scale.
		jaw.transform.localScale = new Vector3(0.5f, 1f, 1f);
	}

	/// <summary>
	/// Width uses Round's face-side x of ±0.05 but raises y to 1.55. Its jawbones use Triangle's x
	/// of ±0.049 with z 0.03.
	/// </summary>
	public static void Width()
	{
		GameObject faceLeft = GameObject.Find("faceLeft");
		GameObject faceRight = GameObject.Find("faceRight");
		GameObject jawboneLeft = GameObject.Find("jawboneLeft");
		GameObject jawboneRight = GameObject.Find("jawboneRight");
		GameObject jaw = GameObject.Find("jaw");
		Vector3 localPosition = faceLeft.transform.localPosition;
		localPosition.x = -0.05f;
		faceLeft.transform.localPosition = localPosition;
		Vector3 localPosition2 = faceLeft.transform.localPosition;
		localPosition2.y = 1.55f;
		faceLeft.transform.localPosition = localPosition2;
		Vector3 localPosition3 = faceRight.transform.localPosition;
		localPosition3.x = 0.05f;
		faceRight.transform.localPosition = localPosition3;
		Vector3 localPosition4 = faceRight.transform.localPosition;
		localPosition4.y = 1.55f;
		faceRight.transform.localPosition = localPosition4;
		Vector3 localPosition5 = jawboneLeft.transform.localPosition;
		localPosition5.x = -0.049f;
		jawboneLeft.transform.localPosition = localPosition5;
		Vector3 localPosition6 = jawboneLeft.transform.localPosition;
		localPosition6.z = 0.03f;
		jawboneLeft.transform.localPosition = localPosition6;
		Vector3 localPosition7 = jawboneRight.transform.localPosition;
		localPosition7.x = 0.049f;
		jawboneRight.transform.localPosition = localPosition7;
		Vector3 localPosition8 = jawboneRight.transform.localPosition;
		localPosition8.z = 0.03f;
		jawboneRight.transform.localPosition = localPosition8;
		jaw.transform.localScale = new Vector3(0.5f, 1f, 1f);
	}

	/// <summary>
	/// Main does nothing, and every preset is static, so none of them needs an instance.
	/// </summary>
	public virtual void Main()
	{
	}
}
