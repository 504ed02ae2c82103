/*
 * Holds one anchor point of a Bézier path with its two control points, plus slots for two
 * BezierCurve objects.
 */
using UnityEngine;
using System;

[Serializable]
public class BezierPoint
{
    public Vector2 main = default(Vector2);

    public Vector2 control1 = default(Vector2);

    public Vector2 control2 = default(Vector2);

    public BezierCurve curve1 = default(BezierCurve);

    public BezierCurve curve2 = default(BezierCurve);

    public BezierPoint(Vector2 m, Vector2 l, Vector2 r)
    {
        main = m;
        control1 = l;
        control2 = r;
    }
}
