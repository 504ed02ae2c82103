/*
 * Static presets that each form a mouth shape by placing four scene objects named mouthDown,
 * mouthLeft, mouthRight and mouthUp at fixed local positions. Each method looks the objects up by
 * name with GameObject.Find every time it runs, so all four must exist and be active, or the first
 * transform access throws. The upper and lower pieces also get rotation and scale, while the
 * corner pieces only get positions, mirrored in x.
 */
using UnityEngine;
/// <summary>
/// Holds no fields and every member is static, so callers use it without an instance.
/// </summary>
[System.Serializable]public class MouthPresets : MonoBehaviour {
/// <summary>
/// Every preset resets rotation and scale, so switching shapes leaves nothing behind from the
/// previous one.
/// </summary>
public static  void  Normal (){var mouthDown = GameObject.Find("mouthDown");var mouthLeft = GameObject.Find("mouthLeft");var mouthRight = GameObject.Find("mouthRight");var mouthUp = GameObject.Find("mouthUp");mouthDown.transform.localPosition = new Vector3(0.000f, 1.5427f, 0.1023f);mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);mouthDown.transform.localScale = new Vector3(1,1,1);mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.5489f, 0.0938f);mouthRight.transform.localPosition = new Vector3(0.0226f, 1.5489f, 0.0938f);mouthUp.transform.localPosition = new Vector3(0.000f, 1.5548f, 0.1060f);mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);mouthUp.transform.localScale = new Vector3(1,1,1);}

/// <summary>
/// Narrower mouth: the corners move in from x ±0.0226 to ±0.015, the upper lip shrinks to 0.75 in
/// x, and the lower lip scales to 0.8 in both x and y.
/// </summary>
public static  void  Small (){var mouthDown = GameObject.Find("mouthDown");var mouthLeft = GameObject.Find("mouthLeft");var mouthRight = GameObject.Find("mouthRight");var mouthUp = GameObject.Find("mouthUp");mouthDown.transform.localPosition = new Vector3(0.000f, 1.5442f, 0.1028f);mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);mouthDown.transform.localScale = new Vector3(0.8f,0.8f,1);mouthLeft.transform.localPosition = new Vector3(-0.015f, 1.550f, 0.0950f);mouthRight.transform.localPosition = new Vector3(0.015f, 1.550f, 0.0950f);mouthUp.transform.localPosition = new Vector3(0.000f, 1.5548f, 0.1075f);mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);mouthUp.transform.localScale = new Vector3(0.75f,1,1);}

/// <summary>
/// Both lips flatten to 0.75 in y, the corners rise from 1.5489 to 1.550, and the upper lip drops
/// from 1.5548 to 1.5512.
/// </summary>
public static  void  Middle (){var mouthDown = GameObject.Find("mouthDown");var mouthLeft = GameObject.Find("mouthLeft");var mouthRight = GameObject.Find("mouthRight");var mouthUp = GameObject.Find("mouthUp");mouthDown.transform.localPosition = new Vector3(0.000f, 1.5421f, 0.1028f);mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);mouthDown.transform.localScale = new Vector3(1,0.75f,1);mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.550f, 0.0938f);mouthRight.transform.localPosition = new Vector3(0.0226f, 1.550f, 0.0938f);mouthUp.transform.localPosition = new Vector3(0.000f, 1.5512f, 0.1060f);mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);mouthUp.transform.localScale = new Vector3(1,0.75f,1);}

/// <summary>
/// The lower lip scales to 1.25 in x and y and the upper lip only in y, and both move forward in z,
/// while the corners keep the Normal positions.
/// </summary>
public static  void  Thick (){var mouthDown = GameObject.Find("mouthDown");var mouthLeft = GameObject.Find("mouthLeft");var mouthRight = GameObject.Find("mouthRight");var mouthUp = GameObject.Find("mouthUp");mouthDown.transform.localPosition = new Vector3(0.000f, 1.5405f, 0.1036f);mouthDown.transform.localRotation = Quaternion.Euler(0,0,0);mouthDown.transform.localScale = new Vector3(1.25f,1.25f,1);mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.5489f, 0.0938f);mouthRight.transform.localPosition = new Vector3(0.0226f, 1.5489f, 0.0938f);mouthUp.transform.localPosition = new Vector3(0.000f, 1.5550f, 0.1078f);mouthUp.transform.localRotation = Quaternion.Euler(0,0,0);mouthUp.transform.localScale = new Vector3(1,1.25f,1);}

/// <summary>
/// The lips tilt opposite ways about x, the lower by 15 degrees and the upper by 345 (that is,
/// -15), and both move forward in z.
/// </summary>
public static  void  Bulge (){var mouthDown = GameObject.Find("mouthDown");var mouthLeft = GameObject.Find("mouthLeft");var mouthRight = GameObject.Find("mouthRight");var mouthUp = GameObject.Find("mouthUp");mouthDown.transform.localPosition = new Vector3(0.000f, 1.5416f, 0.1068f);mouthDown.transform.localRotation = Quaternion.Euler(15,0,0);mouthDown.transform.localScale = new Vector3(1,1,1);mouthLeft.transform.localPosition = new Vector3(-0.0226f, 1.5489f, 0.0938f);mouthRight.transform.localPosition = new Vector3(0.0226f, 1.5489f, 0.0938f);mouthUp.transform.localPosition = new Vector3(0.000f, 1.5559f, 0.1107f);mouthUp.transform.localRotation = Quaternion.Euler(345,0,0);mouthUp.transform.localScale = new Vector3(1,1,1);}
}
