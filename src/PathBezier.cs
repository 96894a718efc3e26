using UnityEngine;

/// <summary>
/// A cubic Bezier curve. The two control points are given relative to their ends: the first to the
/// start, the second to the end.
/// </summary>
public class PathBezier
{
    Vector3 p0, p1, p2, p3;

    public PathBezier(Vector3 start, Vector3 startControl, Vector3 endControl, Vector3 end)
    {
        p0 = start;
        p1 = start + startControl;
        p2 = end + endControl;
        p3 = end;
    }

    /// <summary>
    /// t runs from 0 at the start to 1 at the end; values outside are held at the ends.
    /// </summary>
    public void GetPointAtTime(float t, out Vector3 point)
    {
        t = Mathf.Clamp01(t);
        float u = 1 - t;
        point = u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
    }

    /// <summary>
    /// The length of the polyline through segments + 1 evenly spaced points of the curve.
    /// </summary>
    public float GetLength(int segments)
    {
        float length = 0;
        Vector3 last = p0;
        Vector3 point;
        for (int i = 1; i <= segments; i++)
        {
            GetPointAtTime((float)i / segments, out point);
            length += Vector3.Distance(last, point);
            last = point;
        }
        return length;
    }
}
