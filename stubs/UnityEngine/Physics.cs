// Stand-in for Unity's engine API (colliders and raycasts), written from its callers in src/.
// Raycasts are computed for real against mesh colliders (their mesh's triangles in world space)
// and character controllers (an upright capsule).
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector3 barycentricCoordinate { get; set; }
        public Vector2 textureCoord { get; internal set; }
        public int triangleIndex { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // Unity's Collider.Raycast: this collider alone, whatever its enabled state.
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            Vector3 dir = ray.direction.normalized;
            if (dir.sqrMagnitude == 0) return false;
            var hit = new RaycastHit { triangleIndex = -1 };
            if (!Cast(ray.origin, dir, ref hit) || hit.distance > distance) return false;
            hit.collider = this;
            hit.point = ray.origin + dir * hit.distance;
            hitInfo = hit;
            return true;
        }

        // Fills distance, normal and, for meshes, triangle, barycentric coordinate and uv.
        internal virtual bool Cast(Vector3 origin, Vector3 dir, ref RaycastHit hit) { return false; }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        // Unity 4's MeshCollider.mesh: the same mesh as sharedMesh.
        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }

        // One-sided, as Unity 4's mesh colliders: only triangles whose front (clockwise) face
        // looks at the ray are hit.
        internal override bool Cast(Vector3 origin, Vector3 dir, ref RaycastHit hit)
        {
            Mesh m = sharedMesh;
            if (m == null) return false;
            Vector3[] lv = m.RawVertices; int[] tris = m.RawTriangles; Vector2[] uv = m.RawUV;
            Transform t = transform;
            var wv = new Vector3[lv.Length];
            for (int i = 0; i < lv.Length; i++) wv[i] = t.TransformPoint(lv[i]);
            // A mirroring scale turns the winding round; keep the front face outside.
            Vector3 o = t.TransformPoint(Vector3.zero);
            bool mirrored = Vector3.Dot(Vector3.Cross(t.TransformPoint(Vector3.right) - o, t.TransformPoint(Vector3.up) - o),
                                        t.TransformPoint(Vector3.forward) - o) < 0;
            bool found = false;
            float best = float.PositiveInfinity;
            for (int i = 0; i + 2 < tris.Length; i += 3)
            {
                int ia = tris[i], ib = tris[i + 1], ic = tris[i + 2];
                if (ia >= wv.Length || ib >= wv.Length || ic >= wv.Length) continue;
                if (mirrored) { int s = ib; ib = ic; ic = s; }
                Vector3 a = wv[ia], e1 = wv[ib] - a, e2 = wv[ic] - a;
                Vector3 p = Vector3.Cross(dir, e2);
                float det = Vector3.Dot(e1, p);   // > 0: the ray meets the front face
                if (det <= 1e-12f) continue;
                Vector3 s0 = origin - a;
                float u = Vector3.Dot(s0, p) / det;
                if (u < 0 || u > 1) continue;
                Vector3 q = Vector3.Cross(s0, e1);
                float v = Vector3.Dot(dir, q) / det;
                if (v < 0 || u + v > 1) continue;
                float d = Vector3.Dot(e2, q) / det;
                if (d < 0 || d >= best) continue;
                best = d; found = true;
                float w = 1 - u - v;
                hit.distance = d;
                hit.normal = Vector3.Cross(e1, e2).normalized;
                hit.triangleIndex = i / 3;
                // Weights of the triangle's vertices in the mesh's order.
                hit.barycentricCoordinate = mirrored ? new Vector3(w, v, u) : new Vector3(w, u, v);
                int ta = tris[i], tb = tris[i + 1], tc = tris[i + 2];
                Vector3 bc = hit.barycentricCoordinate;
                hit.textureCoord = uv.Length == lv.Length ? uv[ta] * bc.x + uv[tb] * bc.y + uv[tc] * bc.z : Vector2.zero;
            }
            return found;
        }
    }

    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float height { get; set; } = 2f;
        public float radius { get; set; } = 0.5f;

        // An upright capsule around TransformPoint(center): height scaled by the object's y scale,
        // radius by the larger of its x and z scales. A ray starting inside does not hit it.
        internal override bool Cast(Vector3 origin, Vector3 dir, ref RaycastHit hit)
        {
            Transform t = transform;
            Vector3 c = t.TransformPoint(center), o = t.TransformPoint(Vector3.zero);
            float sx = (t.TransformPoint(Vector3.right) - o).magnitude, sy = (t.TransformPoint(Vector3.up) - o).magnitude,
                  sz = (t.TransformPoint(Vector3.forward) - o).magnitude;
            float r = radius * Math.Max(sx, sz), half = Math.Max(0f, height * sy * 0.5f - r);
            Vector3 p0 = c - Vector3.up * half, p1 = c + Vector3.up * half;

            // Inside: the distance from the origin to the axis segment is within the radius.
            Vector3 nearest = new Vector3(c.x, Mathf.Clamp(origin.y, p0.y, p1.y), c.z);
            if ((origin - nearest).sqrMagnitude <= r * r) return false;

            float best = float.PositiveInfinity; Vector3 normal = Vector3.zero;
            // Side of the cylinder.
            float dx = dir.x, dz = dir.z, ox = origin.x - c.x, oz = origin.z - c.z;
            float A = dx * dx + dz * dz;
            if (A > 1e-12f)
            {
                float B = 2 * (dx * ox + dz * oz), C = ox * ox + oz * oz - r * r, disc = B * B - 4 * A * C;
                if (disc >= 0)
                {
                    float d = (-B - Mathf.Sqrt(disc)) / (2 * A);
                    Vector3 p = origin + dir * d;
                    if (d >= 0 && p.y >= p0.y && p.y <= p1.y)
                    {
                        best = d;
                        normal = new Vector3(p.x - c.x, 0, p.z - c.z).normalized;
                    }
                }
            }
            // End spheres.
            foreach (Vector3 sc in new[] { p0, p1 })
            {
                Vector3 m = origin - sc;
                float b = Vector3.Dot(m, dir), cc = m.sqrMagnitude - r * r, disc = b * b - cc;
                if (disc < 0) continue;
                float d = -b - Mathf.Sqrt(disc);
                if (d >= 0 && d < best) { best = d; normal = (origin + dir * d - sc).normalized; }
            }
            if (float.IsPositiveInfinity(best)) return false;
            hit.distance = best; hit.normal = normal; hit.triangleIndex = -1;
            return true;
        }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        // The nearest hit among the enabled colliders of active objects in the scene whose layer is
        // in layerMask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (var go in GameObject.SceneObjects)
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (var comp in go.Components)
                {
                    var col = comp as Collider;
                    RaycastHit h;
                    if (col == null || !col.enabled || !col.Raycast(ray, out h, distance)) continue;
                    if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
                }
            }
            return found;
        }

        public static bool Raycast(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit h;
            return Raycast(ray, out h, distance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, distance, layerMask);
        }
    }
}
