/*
 * Applies one of five fixed eye looks to a face by writing local position, rotation and scale
 * values onto eight scene objects looked up by name, and draws a row of icons in the
 * immediate-mode GUI to pick among them. ChangeEyeStyle loads five icons from Resources, draws a
 * selection grid, keeps the picked index in a static field and runs the preset at that index. All
 * five presets write the same set of transform fields with absolute values, so whichever runs last
 * fully decides those fields. Fields that no preset writes keep whatever the scene gave them.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// Each method stands alone: it finds its objects again on every call and keeps no state, so
/// presets can be called in any order. GameObject.Find only returns active objects, so all eight
/// names must exist and be active when a preset runs. If one is missing, the first .transform
/// access on it throws a NullReferenceException, and the transforms written before that point stay
/// changed.
/// </summary>
public class EyePresets : MonoBehaviour {

	public static void Normal() {
		//Showers
		GameObject eyeLDowner = GameObject.Find ("eyeDown");
		GameObject eyeLLefter = GameObject.Find ("eyeLeft");
		GameObject eyeLRighter = GameObject.Find ("eyeRight");
		GameObject eyeRDowner = GameObject.Find ("eyeDown 1");
		GameObject eyeRLefter = GameObject.Find ("eyeLeft 1");
		GameObject eyeRRighter = GameObject.Find ("eyeRight 1");
		//Eyes
		GameObject eyeL = GameObject.Find ("LeftEye");
		GameObject eyeR = GameObject.Find ("RightEye");

		//Showers
		//Showers Left
		float eyeLLeft = -0.0427f;
		// Position is written one axis per statement, and each statement rebuilds the vector from
		// the current transform. The three writes together therefore equal one assignment of
		// (-0.0427, 1.6155, 0.089), and their order does not matter because each touches a
		// different axis.
		eyeLLefter.transform.localPosition = new Vector3(eyeLLeft, eyeLLefter.transform.localPosition.y, eyeLLefter.transform.localPosition.z);
		float eyeLLeftHeight = 1.6155f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLeftHeight, eyeLLefter.transform.localPosition.z);
		float eyeLLeftLong = 0.089f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLefter.transform.localPosition.y, eyeLLeftLong);
		// Rotation is reset to identity so the 40 degree x tilt that Triangle leaves does not
		// carry over into this preset.
		eyeLLefter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Showers Right
		float eyeLRight = -0.015f;
		// eyeLRighter and eyeRLefter only get x and y written; no preset sets their z, rotation or
		// scale.
		eyeLRighter.transform.localPosition = new Vector3(eyeLRight, eyeLRighter.transform.localPosition.y, eyeLRighter.transform.localPosition.z);
		float eyeLRightHeight = 1.612f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRighter.transform.localPosition.x, eyeLRightHeight, eyeLRighter.transform.localPosition.z);
		//Eye Levels
		//Left
		float eyeRLeft = 0.015f;
		// The x values mirror the left side around zero: 0.015 here against -0.015 above, and
		// 0.0427 below against -0.0427.
		eyeRLefter.transform.localPosition = new Vector3(eyeRLeft, eyeRLefter.transform.localPosition.y, eyeRLefter.transform.localPosition.z);
		float eyeRLeftHeight = 1.612f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLefter.transform.localPosition.x, eyeRLeftHeight, eyeRLefter.transform.localPosition.z);
		//Right
		float eyeRRight = 0.0427f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRight, eyeRRighter.transform.localPosition.y, eyeRRighter.transform.localPosition.z);
		float eyeRRightHeight = 1.6155f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRightHeight, eyeRRighter.transform.localPosition.z);
		float eyeRRightLong = 0.089f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRighter.transform.localPosition.y, eyeRRightLong);
		eyeRRighter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyebrow Heights
		float eyeDownHeight = 1.6105f;
		// Only y is written for eyeLDowner and eyeRDowner; their x and z stay as placed in the
		// scene in every preset.
		eyeLDowner.transform.localPosition = new Vector3(eyeLDowner.transform.localPosition.x, eyeDownHeight, eyeLDowner.transform.localPosition.z);
		float eyeDown1Height = 1.6105f;
		eyeRDowner.transform.localPosition = new Vector3(eyeRDowner.transform.localPosition.x, eyeDown1Height, eyeRDowner.transform.localPosition.z);
		//Local Scales
		eyeLLefter.transform.localScale = new Vector3(1,1,1);
		eyeRRighter.transform.localScale = new Vector3(1,1,1);
		//Rotation
		eyeLDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		eyeRDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyes
		float eyeLHeight = 0.0427f;
		// LeftEye and RightEye only get a y value; Narrow lowers it to 0.04, and their x and z are
		// never written.
		eyeL.transform.localPosition = new Vector3(eyeL.transform.localPosition.x, eyeLHeight, eyeL.transform.localPosition.z);
		float eyeRHeight = 0.0427f;
		eyeR.transform.localPosition = new Vector3(eyeR.transform.localPosition.x, eyeRHeight, eyeR.transform.localPosition.z);
		// Unit scale undoes Triangle's halved x scale.
		eyeL.transform.localScale = new Vector3(1,1,1);
		eyeR.transform.localScale = new Vector3(1,1,1);
	}

	public static void Phoenix() {
		//Showers
		GameObject eyeLDowner = GameObject.Find ("eyeDown");
		GameObject eyeLLefter = GameObject.Find ("eyeLeft");
		GameObject eyeLRighter = GameObject.Find ("eyeRight");
		GameObject eyeRDowner = GameObject.Find ("eyeDown 1");
		GameObject eyeRLefter = GameObject.Find ("eyeLeft 1");
		GameObject eyeRRighter = GameObject.Find ("eyeRight 1");
		//Eyes
		GameObject eyeL = GameObject.Find ("LeftEye");
		GameObject eyeR = GameObject.Find ("RightEye");
		
		//Showers
		//Showers Left
		float eyeLLeft = -0.0427f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLeft, eyeLLefter.transform.localPosition.y, eyeLLefter.transform.localPosition.z);
		// Compared with Normal, the pair at x ±0.0427 rises from 1.6155 to 1.62 and the pair at
		// ±0.015 drops from 1.612 to 1.6111. Their height gap widens from 0.0035 to 0.0089.
		float eyeLLeftHeight = 1.62f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLeftHeight, eyeLLefter.transform.localPosition.z);
		float eyeLLeftLong = 0.089f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLefter.transform.localPosition.y, eyeLLeftLong);
		eyeLLefter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Showers Right
		float eyeLRight = -0.015f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRight, eyeLRighter.transform.localPosition.y, eyeLRighter.transform.localPosition.z);
		float eyeLRightHeight = 1.6111f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRighter.transform.localPosition.x, eyeLRightHeight, eyeLRighter.transform.localPosition.z);
		//Eye Levels
		//Left
		float eyeRLeft = 0.015f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLeft, eyeRLefter.transform.localPosition.y, eyeRLefter.transform.localPosition.z);
		float eyeRLeftHeight = 1.6111f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLefter.transform.localPosition.x, eyeRLeftHeight, eyeRLefter.transform.localPosition.z);
		//Right
		float eyeRRight = 0.0427f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRight, eyeRRighter.transform.localPosition.y, eyeRRighter.transform.localPosition.z);
		float eyeRRightHeight = 1.62f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRightHeight, eyeRRighter.transform.localPosition.z);
		float eyeRRightLong = 0.089f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRighter.transform.localPosition.y, eyeRRightLong);
		eyeRRighter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyebrow Heights
		float eyeDownHeight = 1.6105f;
		eyeLDowner.transform.localPosition = new Vector3(eyeLDowner.transform.localPosition.x, eyeDownHeight, eyeLDowner.transform.localPosition.z);
		float eyeDown1Height = 1.6105f;
		eyeRDowner.transform.localPosition = new Vector3(eyeRDowner.transform.localPosition.x, eyeDown1Height, eyeRDowner.transform.localPosition.z);
		//Local Scales
		eyeLLefter.transform.localScale = new Vector3(1,1,1);
		eyeRRighter.transform.localScale = new Vector3(1,1,1);
		//Rotation
		float eyeBrowRot = -10.0f;
		eyeLDowner.transform.localRotation = Quaternion.Euler(0,0,eyeBrowRot);
		eyeRDowner.transform.localRotation = Quaternion.Euler(0,0,-eyeBrowRot);
		//Eyes
		float eyeLHeight = 0.0427f;
		eyeL.transform.localPosition = new Vector3(eyeL.transform.localPosition.x, eyeLHeight, eyeL.transform.localPosition.z);
		float eyeRHeight = 0.0427f;
		eyeR.transform.localPosition = new Vector3(eyeR.transform.localPosition.x, eyeRHeight, eyeR.transform.localPosition.z);
		eyeL.transform.localScale = new Vector3(1,1,1);
		eyeR.transform.localScale = new Vector3(1,1,1);
	}
	
	public static void Droop() {
		//Showers
		GameObject eyeLDowner = GameObject.Find ("eyeDown");
		GameObject eyeLLefter = GameObject.Find ("eyeLeft");
		GameObject eyeLRighter = GameObject.Find ("eyeRight");
		GameObject eyeRDowner = GameObject.Find ("eyeDown 1");
		GameObject eyeRLefter = GameObject.Find ("eyeLeft 1");
		GameObject eyeRRighter = GameObject.Find ("eyeRight 1");
		//Eyes
		GameObject eyeL = GameObject.Find ("LeftEye");
		GameObject eyeR = GameObject.Find ("RightEye");
		
		//Showers
		//Showers Left
		float eyeLLeft = -0.0427f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLeft, eyeLLefter.transform.localPosition.y, eyeLLefter.transform.localPosition.z);
		// Here the order flips: the pair at x ±0.0427 sits at 1.61, below the pair at ±0.015 at
		// 1.614. The pair farther from x = 0 is therefore 0.004 lower.
		float eyeLLeftHeight = 1.61f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLeftHeight, eyeLLefter.transform.localPosition.z);
		float eyeLLeftLong = 0.089f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLefter.transform.localPosition.y, eyeLLeftLong);
		eyeLLefter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Showers Right
		float eyeLRight = -0.015f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRight, eyeLRighter.transform.localPosition.y, eyeLRighter.transform.localPosition.z);
		float eyeLRightHeight = 1.614f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRighter.transform.localPosition.x, eyeLRightHeight, eyeLRighter.transform.localPosition.z);
		//Eye Levels
		//Left
		float eyeRLeft = 0.015f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLeft, eyeRLefter.transform.localPosition.y, eyeRLefter.transform.localPosition.z);
		float eyeRLeftHeight = 1.614f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLefter.transform.localPosition.x, eyeRLeftHeight, eyeRLefter.transform.localPosition.z);
		//Right
		float eyeRRight = 0.0427f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRight, eyeRRighter.transform.localPosition.y, eyeRRighter.transform.localPosition.z);
		float eyeRRightHeight = 1.61f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRightHeight, eyeRRighter.transform.localPosition.z);
		float eyeRRightLong = 0.089f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRighter.transform.localPosition.y, eyeRRightLong);
		eyeRRighter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyebrow Heights
		float eyeDownHeight = 1.61f;
		eyeLDowner.transform.localPosition = new Vector3(eyeLDowner.transform.localPosition.x, eyeDownHeight, eyeLDowner.transform.localPosition.z);
		float eyeDown1Height = 1.61f;
		eyeRDowner.transform.localPosition = new Vector3(eyeRDowner.transform.localPosition.x, eyeDown1Height, eyeRDowner.transform.localPosition.z);
		//Local Scales
		eyeLLefter.transform.localScale = new Vector3(1,1,1);
		eyeRRighter.transform.localScale = new Vector3(1,1,1);
		//Rotation
		eyeLDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		eyeRDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyes
		float eyeLHeight = 0.0427f;
		eyeL.transform.localPosition = new Vector3(eyeL.transform.localPosition.x, eyeLHeight, eyeL.transform.localPosition.z);
		float eyeRHeight = 0.0427f;
		eyeR.transform.localPosition = new Vector3(eyeR.transform.localPosition.x, eyeRHeight, eyeR.transform.localPosition.z);
		eyeL.transform.localScale = new Vector3(1,1,1);
		eyeR.transform.localScale = new Vector3(1,1,1);
	}
	
	public static void Triangle() {
		//Showers
		GameObject eyeLDowner = GameObject.Find ("eyeDown");
		GameObject eyeLLefter = GameObject.Find ("eyeLeft");
		GameObject eyeLRighter = GameObject.Find ("eyeRight");
		GameObject eyeRDowner = GameObject.Find ("eyeDown 1");
		GameObject eyeRLefter = GameObject.Find ("eyeLeft 1");
		GameObject eyeRRighter = GameObject.Find ("eyeRight 1");
		//Eyes
		GameObject eyeL = GameObject.Find ("LeftEye");
		GameObject eyeR = GameObject.Find ("RightEye");
		
		//Showers
		//Showers Left
		float eyeLLeft = -0.04f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLeft, eyeLLefter.transform.localPosition.y, eyeLLefter.transform.localPosition.z);
		float eyeLLeftHeight = 1.612f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLeftHeight, eyeLLefter.transform.localPosition.z);
		float eyeLLeftLong = 0.094f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLefter.transform.localPosition.y, eyeLLeftLong);
		// A 40 degree rotation about the local x axis; every other preset sets it back to zero.
		eyeLLefter.transform.localRotation = Quaternion.Euler(40,0,0);
		//Showers Right
		float eyeLRight = -0.0165f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRight, eyeLRighter.transform.localPosition.y, eyeLRighter.transform.localPosition.z);
		// All four objects share one height of 1.612 in this preset, so none sits above another.
		float eyeLRightHeight = 1.612f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRighter.transform.localPosition.x, eyeLRightHeight, eyeLRighter.transform.localPosition.z);
		//Eye Levels
		//Left
		float eyeRLeft = 0.0165f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLeft, eyeRLefter.transform.localPosition.y, eyeRLefter.transform.localPosition.z);
		float eyeRLeftHeight = 1.612f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLefter.transform.localPosition.x, eyeRLeftHeight, eyeRLefter.transform.localPosition.z);
		//Right
		float eyeRRight = 0.04f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRight, eyeRRighter.transform.localPosition.y, eyeRRighter.transform.localPosition.z);
		float eyeRRightHeight = 1.612f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRightHeight, eyeRRighter.transform.localPosition.z);
		float eyeRRightLong = 0.094f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRighter.transform.localPosition.y, eyeRRightLong);
		eyeRRighter.transform.localRotation = Quaternion.Euler(40,0,0);
		//Eyebrow Heights
		float eyeDownHeight = 1.6105f;
		eyeLDowner.transform.localPosition = new Vector3(eyeLDowner.transform.localPosition.x, eyeDownHeight, eyeLDowner.transform.localPosition.z);
		float eyeDown1Height = 1.6105f;
		eyeRDowner.transform.localPosition = new Vector3(eyeRDowner.transform.localPosition.x, eyeDown1Height, eyeRDowner.transform.localPosition.z);
		//Local Scales
		eyeLLefter.transform.localScale = new Vector3(1,1,1);
		eyeRRighter.transform.localScale = new Vector3(1,1,1);
		//Rotation
		eyeLDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		eyeRDowner.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyes
		float eyeLHeight = 0.0427f;
		eyeL.transform.localPosition = new Vector3(eyeL.transform.localPosition.x, eyeLHeight, eyeL.transform.localPosition.z);
		float eyeRHeight = 0.0427f;
		eyeR.transform.localPosition = new Vector3(eyeR.transform.localPosition.x, eyeRHeight, eyeR.transform.localPosition.z);
		// Halving the x scale narrows LeftEye and RightEye horizontally; every other preset
		// restores it to 1.
		eyeL.transform.localScale = new Vector3(0.5f,1,1);
		eyeR.transform.localScale = new Vector3(0.5f,1,1);
	}
	
	public static void Narrow() {
		//Showers
		GameObject eyeLDowner = GameObject.Find ("eyeDown");
		GameObject eyeLLefter = GameObject.Find ("eyeLeft");
		GameObject eyeLRighter = GameObject.Find ("eyeRight");
		GameObject eyeRDowner = GameObject.Find ("eyeDown 1");
		GameObject eyeRLefter = GameObject.Find ("eyeLeft 1");
		GameObject eyeRRighter = GameObject.Find ("eyeRight 1");
		//Eyes
		GameObject eyeL = GameObject.Find ("LeftEye");
		GameObject eyeR = GameObject.Find ("RightEye");
		
		//Showers
		//Showers Left
		float eyeLLeft = -0.0427f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLeft, eyeLLefter.transform.localPosition.y, eyeLLefter.transform.localPosition.z);
		float eyeLLeftHeight = 1.6155f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLeftHeight, eyeLLefter.transform.localPosition.z);
		float eyeLLeftLong = 0.089f;
		eyeLLefter.transform.localPosition = new Vector3(eyeLLefter.transform.localPosition.x, eyeLLefter.transform.localPosition.y, eyeLLeftLong);
		eyeLLefter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Showers Right
		float eyeLRight = -0.015f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRight, eyeLRighter.transform.localPosition.y, eyeLRighter.transform.localPosition.z);
		float eyeLRightHeight = 1.612f;
		eyeLRighter.transform.localPosition = new Vector3(eyeLRighter.transform.localPosition.x, eyeLRightHeight, eyeLRighter.transform.localPosition.z);
		//Eye Levels
		//Left
		float eyeRLeft = 0.015f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLeft, eyeRLefter.transform.localPosition.y, eyeRLefter.transform.localPosition.z);
		float eyeRLeftHeight = 1.612f;
		eyeRLefter.transform.localPosition = new Vector3(eyeRLefter.transform.localPosition.x, eyeRLeftHeight, eyeRLefter.transform.localPosition.z);
		//Right
		float eyeRRight = 0.0427f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRight, eyeRRighter.transform.localPosition.y, eyeRRighter.transform.localPosition.z);
		float eyeRRightHeight = 1.6155f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRightHeight, eyeRRighter.transform.localPosition.z);
		float eyeRRightLong = 0.089f;
		eyeRRighter.transform.localPosition = new Vector3(eyeRRighter.transform.localPosition.x, eyeRRighter.transform.localPosition.y, eyeRRightLong);
		eyeRRighter.transform.localRotation = Quaternion.Euler(0,0,0);
		//Eyebrow Heights
		float eyeDownHeight = 1.614f;
		eyeLDowner.transform.localPosition = new Vector3(eyeLDowner.transform.localPosition.x, eyeDownHeight, eyeLDowner.transform.localPosition.z);
		float eyeDown1Height = 1.614f;
		eyeRDowner.transform.localPosition = new Vector3(eyeRDowner.transform.localPosition.x, eyeDown1Height, eyeRDowner.transform.localPosition.z);
		//Local Scales
		eyeLLefter.transform.localScale = new Vector3(1,0.5f,1);
		eyeRRighter.transform.localScale = new Vector3(1,0.5f,1);
		//Rotation
		eyeLDowner.transform.localRotation = Quaternion.Euler(0,0,-5);
		eyeRDowner.transform.localRotation = Quaternion.Euler(0,0,5);
		//Eyes
		float eyeLHeight = 0.04f;
		eyeL.transform.localPosition = new Vector3(eyeL.transform.localPosition.x, eyeLHeight, eyeL.transform.localPosition.z);
		float eyeRHeight = 0.04f;
		eyeR.transform.localPosition = new Vector3(eyeR.transform.localPosition.x, eyeRHeight, eyeR.transform.localPosition.z);
		eyeL.transform.localScale = new Vector3(1,1,1);
		eyeR.transform.localScale = new Vector3(1,1,1);
	}
}

/// <summary>
/// Draws the picker and applies the chosen preset. Its state lives in static fields, so every
/// caller shares one selection.
/// </summary>
public class EyeStyle : MonoBehaviour {

	/// <summary>
	/// Rebuilt from eyeTextureLoad on each ChangeEyeStyle call. Its length sets both the grid's
	/// column count and the loop bound.
	/// </summary>
	public static Texture[] eyeTextures;
	/// <summary>
	/// Scratch list of loaded icons, replaced on each call before being copied into eyeTextures.
	/// </summary>
	public static UnityScript.Lang.Array eyeTextureLoad;
	
	/// <summary>
	/// Index of the selected preset, kept across GUI calls so the grid keeps showing the last
	/// choice; the initial 0 selects Normal.
	/// </summary>
	public static int eyeStyleInt = 0;
	
	/// <summary>
	/// Uses GUILayout, so it must be called from an OnGUI handler. Unity calls OnGUI several times
	/// per frame for layout and input events. Each call reloads the icons and reapplies the
	/// selected preset, not only when the selection changes.
	/// </summary>
	public static void ChangeEyeStyle() {
		eyeTextureLoad = new UnityScript.Lang.Array();
		// Icon order must match the delegate order below: the grid returns the index of the
		// clicked icon, and that same index picks the preset. A missing asset loads as null, while
		// an asset that is not a Texture makes the cast throw.
		eyeTextureLoad.Add ((Texture)Resources.Load("ReplaceIcons/appearance/eye/eyeNormal"));
		eyeTextureLoad.Add ((Texture)Resources.Load("ReplaceIcons/appearance/eye/eyePhoenix"));
		eyeTextureLoad.Add ((Texture)Resources.Load("ReplaceIcons/appearance/eye/eyeDroop"));
		eyeTextureLoad.Add ((Texture)Resources.Load("ReplaceIcons/appearance/eye/eyeTriangle"));
		eyeTextureLoad.Add ((Texture)Resources.Load("ReplaceIcons/appearance/eye/eyeNarrow"));
		// Cast<Texture2D> checks each element as it is enumerated, so every loaded icon must be a
		// Texture2D or null. The Texture2D[] result is stored in the Texture[] field through array
		// covariance.
		eyeTextures = eyeTextureLoad.Cast<Texture2D>().ToArray();
		// The column count equals the icon count, so all five icons appear in one row.
		// SelectionGrid returns the index passed in unless a different cell was clicked during
		// this event.
		eyeStyleInt = GUILayout.SelectionGrid(eyeStyleInt, eyeTextures, eyeTextures.Length);
		// Entry i must be the preset for icon i. eyeTextures.Length must not exceed this array's
		// length of 5, or the loop would index past its end.
		System.Action[] eyeStyleChanger = new System.Action[5] {
			() => EyePresets.Normal(),
			() => EyePresets.Phoenix(),
			() => EyePresets.Droop(),
			() => EyePresets.Triangle(),
			() => EyePresets.Narrow()
		};
		// At most one index matches, so at most one preset runs per call, and an eyeStyleInt
		// outside 0 to Length-1 runs none. Example: clicking the fourth icon gives 3, so
		// EyePresets.Triangle runs.
		for (int i = 0; i < eyeTextures.Length; i++) {
			if (eyeStyleInt == i) {
				eyeStyleChanger[i]();
			}
		}
	}
}
