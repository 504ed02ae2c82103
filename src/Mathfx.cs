using UnityEngine;

/// <summary>
/// Curve helpers for BezierCurve.
/// </summary>
[System.Serializable]
public class Mathfx
{
	/// <summary>
	/// The point at t (0 to 1) of the cubic Bezier curve from p0 to p3 with control points p1 and p2.
	/// </summary>
	public static Vector2 CubicBezier (float t, Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3)
	{
		float u = 1 - t;
		float a = u * u * u;
		float b = 3 * u * u * t;
		float c = 3 * u * t * t;
		float d = t * t * t;
		return new Vector2 (a * p0.x + b * p1.x + c * p2.x + d * p3.x, a * p0.y + b * p1.y + c * p2.y + d * p3.y);
	}
}
