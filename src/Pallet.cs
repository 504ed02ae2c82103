using UnityEngine;

/// <summary>
/// Colour wheel for the colour pickers. The colour is computed from where the wheel is pressed,
/// not read from its image.
/// </summary>
[System.Serializable]
public class Pallet
{
	/// <summary>
	/// Draws the label (when it has text) and the wheel. A press inside the wheel's disc returns the
	/// colour at that point: hue from the angle about the centre, saturation from the distance over
	/// the radius, full value. Otherwise returns the colour it was given. Call from OnGUI.
	/// </summary>
	public static Color RGBCircle (Color color, string label, Texture2D circle)
	{
		if (!string.IsNullOrEmpty (label))
			GUILayout.Label (label);
		GUILayout.Box (circle, GUIStyle.none, GUILayout.Width (circle.width), GUILayout.Height (circle.height));
		Rect circleRect = GUILayoutUtility.GetLastRect ();
		Event e = Event.current;
		if (e != null && e.type == EventType.MouseDown && circleRect.Contains (e.mousePosition)) {
			float radius = Mathf.Min (circleRect.width, circleRect.height) / 2;
			// GUI y runs downward, so it is turned over to measure the angle counter-clockwise.
			float dx = e.mousePosition.x - (circleRect.x + circleRect.width / 2);
			float dy = (circleRect.y + circleRect.height / 2) - e.mousePosition.y;
			float distance = Mathf.Sqrt (dx * dx + dy * dy);
			if (radius > 0 && distance <= radius) {
				float hue = Mathf.Atan2 (dy, dx) / (2 * Mathf.PI);
				if (hue < 0)
					hue += 1;
				return HSVToRGB (hue, distance / radius, 1);
			}
		}
		return color;
	}

	// h, s and v from 0 to 1.
	static Color HSVToRGB (float h, float s, float v)
	{
		float sector = h * 6;
		int i = (int)sector;
		float f = sector - i;
		float p = v * (1 - s);
		float q = v * (1 - s * f);
		float t = v * (1 - s * (1 - f));
		switch (i % 6) {
		case 0:
			return new Color (v, t, p, 1);
		case 1:
			return new Color (q, v, p, 1);
		case 2:
			return new Color (p, v, t, 1);
		case 3:
			return new Color (p, q, v, 1);
		case 4:
			return new Color (t, p, v, 1);
		default:
			return new Color (v, p, q, 1);
		}
	}
}
