/*
 * Samples a cubic Bézier curve, given as a start point, two control points and an end point, into
 * an array of points spaced by an estimated length, and answers lookups by a 0..1 parameter from
 * that array. Init does all the work once: it stores the control points' bounding box, estimates
 * the length and fills points. Get only indexes into the result.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class BezierCurve {
    public Vector2[] points = default(Vector2[]);

    public float aproxLength = 0.0f;

    public Rect rect = default(Rect);

    public BezierCurve(Vector2 main, Vector2 control1, Vector2 control2, Vector2 end)
    {
        Init(main, control1, control2, end);
    }

    /// <summary>
    /// Maps t to the nearest stored sample, so t must lie in 0..1; e.g. with 201 points, t = 0.5
    /// gives index Round(100) = 100.
    /// </summary>
    public virtual Vector2 Get(float t)
    {
        int i = (int)Mathf.Round(t * (points.Length - 1));
        return points[i];
    }

    public virtual void Init(Vector2 p0, Vector2 p1, Vector2 p2, Vector2 p3)
    {
        Vector2 minv = new Vector2(float.PositiveInfinity, float.PositiveInfinity), maxv = new Vector2(float.NegativeInfinity, float.NegativeInfinity);
        minv.x = Mathf.Min(minv.x, p0.x);
        minv.x = Mathf.Min(minv.x, p1.x);
        minv.x = Mathf.Min(minv.x, p2.x);
        minv.x = Mathf.Min(minv.x, p3.x);
        minv.y = Mathf.Min(minv.y, p0.y);
        minv.y = Mathf.Min(minv.y, p1.y);
        minv.y = Mathf.Min(minv.y, p2.y);
        minv.y = Mathf.Min(minv.y, p3.y);

        maxv.x = Mathf.Max(maxv.x, p0.x);
        maxv.x = Mathf.Max(maxv.x, p1.x);
        maxv.x = Mathf.Max(maxv.x, p2.x);
        maxv.x = Mathf.Max(maxv.x, p3.x);

        maxv.y = Mathf.Max(maxv.y, p0.y);
        maxv.y = Mathf.Max(maxv.y, p1.y);
        maxv.y = Mathf.Max(maxv.y, p2.y);
        maxv.y = Mathf.Max(maxv.y, p3.y);
        // The box of the four control points contains the whole curve, since a cubic Bézier stays
        // inside their convex hull.
        rect = new Rect(minv.x, minv.y, maxv.x - minv.x, maxv.y - minv.y);
        var pointList = new UnityScript.Lang.Array();
        var p_0 = Mathfx.CubicBezier(0, p0, p1, p2, p3);
        var p_1 = Mathfx.CubicBezier(0.05f, p0, p1, p2, p3);
        var p_2 = Mathfx.CubicBezier(0.1f, p0, p1, p2, p3);
        var p_3 = Mathfx.CubicBezier(0.15f, p0, p1, p2, p3);
        var p5_0 = Mathfx.CubicBezier(0.5f, p0, p1, p2, p3);
        var p5_1 = Mathfx.CubicBezier(0.55f, p0, p1, p2, p3);
        var p5_2 = Mathfx.CubicBezier(0.6f, p0, p1, p2, p3);
        // The five chords span t = 0..0.15 and 0.5..0.6, a quarter of the parameter range, hence
        // the multiplication by 4 below.
        aproxLength = (Vector2.Distance(p_0, p_1) + Vector2.Distance(p_1, p_2) + Vector2.Distance(p_2, p_3)
                    + Vector2.Distance(p5_0, p5_1) + Vector2.Distance(p5_1, p5_2));
        Debug.Log(((Vector2.Distance(p_0, p_1) + "     ") + Vector2.Distance(p_2, p_3) + "   ") + Vector2.Distance(p5_1, p5_2));
        aproxLength = (aproxLength * 4);
        // About two samples per unit of estimated length: a length of 100 gives step 0.005 and 200
        // points; the loop stops before t = 1, so the end point need not be among them.
        var step = 0.5f / aproxLength;
        float t = 0;
        while ((t < 1))
        {
            pointList.Add(Mathfx.CubicBezier(t, p0, p1, p2, p3));
            t = (t + step);
        }
        points = ((Vector2[])pointList.ToBuiltin(typeof(Vector2)));
    }
}
