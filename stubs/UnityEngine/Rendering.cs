// Stand-in for Unity's engine API (textures, materials, meshes, renderers, cameras, lights),
// written from its callers in src/ and the player. Nothing is drawn: these classes keep the
// values a frame would show.
using System;
using System.Collections.Generic;
using System.IO;
using BigGustave;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    public class Texture2D : Texture
    {
        int w, h;
        Color[] pixels;       // row 0 is the bottom row, as in Unity
        TextureFormat fmt;
        bool mipmap;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = Math.Max(0, width); h = Math.Max(0, height); fmt = format; this.mipmap = mipmap;
            pixels = new Color[w * h];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.white;
        }

        public override int width { get { return w; } }
        public override int height { get { return h; } }
        public TextureFormat format { get { return fmt; } }

        // Stored as 8 bits per channel, as Unity's formats here are.
        Color Store(Color c)
        {
            float a = fmt == TextureFormat.RGB24 ? 1f : Q(c.a);
            if (fmt == TextureFormat.Alpha8) return new Color(1f, 1f, 1f, a);
            return new Color(Q(c.r), Q(c.g), Q(c.b), a);
        }

        static float Q(float v) { return (float)Math.Round(Mathf.Clamp01(v) * 255f) / 255f; }

        // Wrap mode Repeat: coordinates outside the texture wrap around.
        int Index(int x, int y)
        {
            x %= w; if (x < 0) x += w;
            y %= h; if (y < 0) y += h;
            return y * w + x;
        }

        public Color GetPixel(int x, int y) { return w == 0 || h == 0 ? Color.clear : pixels[Index(x, y)]; }

        public void SetPixel(int x, int y, Color color) { if (w > 0 && h > 0) pixels[Index(x, y)] = Store(color); }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public Color[] GetPixels(int miplevel) { return GetPixels(); }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight, int miplevel = 0)
        {
            CheckBlock(x, y, blockWidth, blockHeight);
            var block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                Array.Copy(pixels, (y + j) * w + x, block, j * blockWidth, blockWidth);
            return block;
        }

        public void SetPixels(Color[] colors, int miplevel = 0) { SetPixels(0, 0, w, h, colors, miplevel); }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel = 0)
        {
            CheckBlock(x, y, blockWidth, blockHeight);
            if (colors == null || colors.Length < blockWidth * blockHeight)
                throw new ArgumentException("SetPixels called with invalid number of pixels in the array");
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                    pixels[(y + j) * w + x + i] = Store(colors[j * blockWidth + i]);
        }

        void CheckBlock(int x, int y, int bw, int bh)
        {
            if (x < 0 || y < 0 || bw < 0 || bh < 0 || x + bw > w || y + bh > h)
                throw new ArgumentException("Texture rectangle is out of bounds (" + x + "," + y + "," + bw + "," + bh + ") for " + w + "x" + h);
        }

        // Pixels are kept as they are set; there is no GPU copy to upload.
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }

        // Reads from the screen, which is blank white (origin bottom left, as the texture's).
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            int sx = (int)source.x, sy = (int)source.y, sw = (int)source.width, sh = (int)source.height;
            for (int j = 0; j < sh; j++)
                for (int i = 0; i < sw; i++)
                {
                    int px = sx + i, py = sy + j, tx = destX + i, ty = destY + j;
                    if (px < 0 || py < 0 || px >= Screen.width || py >= Screen.height) continue;
                    if (tx < 0 || ty < 0 || tx >= w || ty >= h) continue;
                    pixels[ty * w + tx] = Store(Color.white);
                }
        }

        public byte[] EncodeToPNG()
        {
            bool alpha = fmt != TextureFormat.RGB24;
            var builder = PngBuilder.Create(Math.Max(1, w), Math.Max(1, h), alpha);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    Color c = pixels[y * w + x];
                    // PNG rows run top to bottom; the texture's row 0 is the bottom one.
                    builder.SetPixel(new Pixel(B(c.r), B(c.g), B(c.b), alpha ? B(c.a) : (byte)255, false), x, h - 1 - y);
                }
            using (var ms = new MemoryStream())
            {
                builder.Save(ms);
                return ms.ToArray();
            }
        }

        static byte B(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }

        // For Resources and WWW: an empty file gives a blank white 64 x 64 texture, a PNG its own
        // pixels. Data that does not decode gives Unity's 8 x 8 error image (here plain red).
        internal static Texture2D LoadPng(byte[] data, string name)
        {
            Texture2D tex;
            if (data == null || data.Length == 0)
                tex = new Texture2D(64, 64, TextureFormat.ARGB32, false);
            else
            {
                try
                {
                    var png = Png.Open(new MemoryStream(data));
                    tex = new Texture2D(png.Width, png.Height, TextureFormat.ARGB32, false);
                    for (int y = 0; y < png.Height; y++)
                        for (int x = 0; x < png.Width; x++)
                        {
                            Pixel p = png.GetPixel(x, y);
                            tex.pixels[(png.Height - 1 - y) * tex.w + x] =
                                new Color(p.R / 255f, p.G / 255f, p.B / 255f, p.A / 255f);
                        }
                }
                catch (Exception)
                {
                    tex = new Texture2D(8, 8, TextureFormat.ARGB32, false);
                    for (int i = 0; i < tex.pixels.Length; i++) tex.pixels[i] = Color.red;
                }
            }
            tex.name = name;
            return tex;
        }

        // Mean colour of all pixels, for the player's `show`.
        internal Color MeanColor()
        {
            if (pixels.Length == 0) return Color.clear;
            double r = 0, g = 0, b = 0, a = 0;
            foreach (var c in pixels) { r += c.r; g += c.g; b += c.b; a += c.a; }
            int n = pixels.Length;
            return new Color((float)(r / n), (float)(g / n), (float)(b / n), (float)(a / n));
        }

        protected internal override Object Clone()
        {
            var t = new Texture2D(w, h, fmt, mipmap);
            t.pixels = (Color[])pixels.Clone();
            t.name = name;
            return t;
        }
    }

    public class RenderTexture : Texture
    {
        int w, h;
        public RenderTexture(int width, int height, int depth) { w = width; h = height; this.depth = depth; }
        public override int width { get { return w; } }
        public override int height { get { return h; } }
        public int depth { get; set; }
    }

    public class Material : Object
    {
        const string MainTex = "_MainTex";
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        // A plain white material; `name` is the asset's name (Resources' .mat files, the prefabs).
        internal Material(string name) { color = Color.white; this.name = name; }

        public Material(Material source)
        {
            color = source.color;
            foreach (var kv in source.textures) textures[kv.Key] = kv.Value;
            foreach (var kv in source.offsets) offsets[kv.Key] = kv.Value;
            name = source.name;
        }

        public Color color { get; set; }

        public Texture mainTexture { get { return GetTexture(MainTex); } set { SetTexture(MainTex, value); } }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

        // Every texture set by name (mainTexture is "_MainTex"; a slot set to null is kept as null).
        internal IReadOnlyDictionary<string, Texture> Textures { get { return textures; } }

        // A .mat asset: a new white material with that name.
        internal static Material Load(string name) { return new Material(name); }

        protected internal override Object Clone() { return new Material(this); }
    }

    public class Mesh : Object
    {
        Vector3[] vertices_ = new Vector3[0];
        Vector3[] normals_ = new Vector3[0];
        Vector2[] uv_ = new Vector2[0];
        int[] triangles_ = new int[0];
        internal MeshFilter owner;  // the filter whose `mesh` made this instance

        public Mesh() { }

        static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

        public Vector3[] vertices { get { return Copy(vertices_); } set { vertices_ = Copy(value); } }
        public Vector3[] normals { get { return Copy(normals_); } set { normals_ = Copy(value); } }
        public Vector2[] uv { get { return Copy(uv_); } set { uv_ = Copy(value); } }
        // Assigning triangles recalculates the bounds, as in Unity.
        public int[] triangles { get { return Copy(triangles_); } set { triangles_ = Copy(value); RecalculateBounds(); } }
        public int vertexCount { get { return vertices_.Length; } }
        public Bounds bounds { get; set; }

        // Direct access for raycasts (no copies).
        internal Vector3[] RawVertices { get { return vertices_; } }
        internal Vector2[] RawUV { get { return uv_; } }
        internal int[] RawTriangles { get { return triangles_; } }

        public void RecalculateBounds()
        {
            if (vertices_.Length == 0) { bounds = new Bounds(Vector3.zero, Vector3.zero); return; }
            Vector3 min = vertices_[0], max = vertices_[0];
            foreach (var v in vertices_)
            {
                min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }

        // Area-weighted face normals summed per vertex index (split vertices stay split, as in Unity).
        public void RecalculateNormals()
        {
            var n = new Vector3[vertices_.Length];
            for (int i = 0; i + 2 < triangles_.Length; i += 3)
            {
                int a = triangles_[i], b = triangles_[i + 1], c = triangles_[i + 2];
                if (a >= n.Length || b >= n.Length || c >= n.Length) continue;
                Vector3 f = Vector3.Cross(vertices_[b] - vertices_[a], vertices_[c] - vertices_[a]);
                n[a] += f; n[b] += f; n[c] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            normals_ = n;
        }

        protected internal override Object Clone()
        {
            var m = new Mesh();
            m.vertices_ = Copy(vertices_); m.normals_ = Copy(normals_);
            m.uv_ = Copy(uv_); m.triangles_ = Copy(triangles_);
            m.bounds = bounds; m.name = name;
            return m;
        }

        // ---- built-in meshes (each call gives a new mesh, so sculpting one never changes another) ----

        internal const int SphereSegments = 16, SphereRings = 12;

        // Unity's sphere: diameter 1. A UV sphere of 16 segments by 12 rings, 221 vertices
        // (the seam column is doubled), uv covering 0..1 (v = 0 at the bottom pole).
        internal static Mesh Sphere()
        {
            var v = new List<Vector3>(); var uv = new List<Vector2>();
            for (int i = 0; i <= SphereRings; i++)
            {
                double theta = Math.PI * i / SphereRings;
                float y = (float)(-Math.Cos(theta) * 0.5), r = (float)(Math.Sin(theta) * 0.5);
                for (int j = 0; j <= SphereSegments; j++)
                {
                    double phi = 2 * Math.PI * j / SphereSegments;
                    v.Add(new Vector3(r * (float)Math.Cos(phi), y, r * (float)Math.Sin(phi)));
                    uv.Add(new Vector2((float)j / SphereSegments, (float)i / SphereRings));
                }
            }
            var tris = new List<int>();
            int row = SphereSegments + 1;
            for (int i = 0; i < SphereRings; i++)
                for (int j = 0; j < SphereSegments; j++)
                {
                    int a = i * row + j, b = a + 1, c = a + row, d = c + 1;
                    Vector3 mid = (v[a] + v[b] + v[c] + v[d]) * 0.25f;
                    AddTriangle(tris, v, a, c, b, mid);
                    AddTriangle(tris, v, b, c, d, mid);
                }
            var normals = new Vector3[v.Count];
            for (int i = 0; i < normals.Length; i++) normals[i] = v[i].normalized;
            return Build("Sphere", v, normals, uv, tris);
        }

        // Unity's quad: 1 x 1 in the xy plane, facing -z.
        internal static Mesh Quad()
        {
            var v = new List<Vector3> { new Vector3(-0.5f, -0.5f, 0), new Vector3(0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0), new Vector3(0.5f, 0.5f, 0) };
            var uv = new List<Vector2> { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
            var n = new Vector3(0, 0, -1);
            return Build("Quad", v, new[] { n, n, n, n }, uv, new List<int> { 0, 3, 1, 3, 0, 2 });
        }

        // Unity's cube: 1 x 1 x 1, four vertices per face, each face's uv covering 0..1.
        internal static Mesh Cube()
        {
            var v = new List<Vector3>(); var uv = new List<Vector2>(); var n = new List<Vector3>(); var tris = new List<int>();
            Vector3[] axes = { Vector3.right, Vector3.left, Vector3.up, Vector3.down, Vector3.forward, Vector3.back };
            foreach (var f in axes)
            {
                Vector3 u = Mathf.Abs(f.y) > 0.5f ? Vector3.right : Vector3.up;
                Vector3 w = Vector3.Cross(f, u);
                int s = v.Count;
                for (int k = 0; k < 4; k++)
                {
                    float a = (k & 1) == 0 ? -0.5f : 0.5f, b = (k & 2) == 0 ? -0.5f : 0.5f;
                    v.Add(f * 0.5f + w * a + u * b);
                    uv.Add(new Vector2(a + 0.5f, b + 0.5f));
                    n.Add(f);
                }
                AddTriangle(tris, v, s, s + 1, s + 3, f);
                AddTriangle(tris, v, s, s + 3, s + 2, f);
            }
            return Build("Cube", v, n.ToArray(), uv, tris);
        }

        // Adds a triangle wound clockwise as seen from `outward` (Unity's front face), skipping
        // degenerate ones (the sphere's poles).
        static void AddTriangle(List<int> tris, List<Vector3> v, int a, int b, int c, Vector3 outward)
        {
            Vector3 f = Vector3.Cross(v[b] - v[a], v[c] - v[a]);
            if (f.sqrMagnitude < 1e-12f) return;
            if (Vector3.Dot(f, outward) < 0) { int t = b; b = c; c = t; }
            tris.Add(a); tris.Add(b); tris.Add(c);
        }

        static Mesh Build(string name, List<Vector3> v, Vector3[] n, List<Vector2> uv, List<int> tris)
        {
            var m = new Mesh();
            m.vertices_ = v.ToArray(); m.normals_ = n; m.uv_ = uv.ToArray(); m.triangles_ = tris.ToArray();
            m.name = name;
            m.RecalculateBounds();
            return m;
        }
    }

    public class MeshFilter : Component
    {
        Mesh mesh_;
        // As in Unity, reading `mesh` replaces a mesh this filter does not own by its own copy named
        // "NAME Instance"; an empty mesh is made when none is assigned.
        public Mesh mesh
        {
            get
            {
                if (mesh_ == null) mesh_ = new Mesh { owner = this };
                else if (mesh_.owner != this) { var copy = (Mesh)mesh_.Clone(); copy.name = mesh_.name + " Instance"; copy.owner = this; mesh_ = copy; }
                return mesh_;
            }
            set { mesh_ = value; }
        }
        public Mesh sharedMesh { get { return mesh_; } set { mesh_ = value; } }
    }

    public class Renderer : Component
    {
        Material shared;
        bool owned;     // `shared` is this renderer's own instance (or was set through `material`)

        public bool enabled { get; set; } = true;

        public Material sharedMaterial
        {
            get { return shared; }
            set { shared = value; owned = false; }
        }

        // On first read, a copy of sharedMaterial named "NAME (Instance)" that replaces it; setting
        // it sets both.
        public Material material
        {
            get
            {
                if (shared != null && !owned)
                {
                    shared = new Material(shared) { name = shared.name + " (Instance)" };
                    owned = true;
                }
                return shared;
            }
            set { shared = value; owned = true; }
        }

        // A clone shares the material, as Unity's Instantiate does, and makes its own instance on
        // its first read of `material`.
        protected internal override void OnCloned() { owned = false; }
    }

    public class MeshRenderer : Renderer { }

    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public SkinQuality quality { get; set; }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0.02f);
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }

        // The target's size: the render texture when there is one, else the screen.
        float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        // The viewport rect (clamped to 0..1) in pixels.
        public Rect pixelRect
        {
            get
            {
                Rect r = rect;
                float x0 = Mathf.Clamp01(r.x), y0 = Mathf.Clamp01(r.y);
                float x1 = Mathf.Clamp01(r.x + r.width), y1 = Mathf.Clamp01(r.y + r.height);
                return new Rect(x0 * TargetWidth, y0 * TargetHeight, (x1 - x0) * TargetWidth, (y1 - y0) * TargetHeight);
            }
        }
        public float aspect { get { Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } }

        // The first enabled camera on an active object tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (var go in GameObject.SceneObjects)
                {
                    if (!go.activeInHierarchy || go.tag != "MainCamera") continue;
                    var cam = go.GetComponent(typeof(Camera)) as Camera;
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        // Settings only; the transform is left where it is.
        public void CopyFrom(Camera other)
        {
            fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
            depth = other.depth; cullingMask = other.cullingMask; clearFlags = other.clearFlags;
            backgroundColor = other.backgroundColor; rect = other.rect; targetTexture = other.targetTexture;
        }

        // Screen point (pixels, origin bottom left) to a ray from the near plane through it.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Rect p = pixelRect;
            float vx = p.width > 0 ? (position.x - p.x) / p.width : 0.5f;
            float vy = p.height > 0 ? (position.y - p.y) / p.height : 0.5f;
            float t = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            var local = new Vector3((2 * vx - 1) * t * aspect, (2 * vy - 1) * t, 1f);
            Quaternion rot = transform.rotation;
            return new Ray(transform.position + rot * (local * nearClipPlane), (rot * local).normalized);
        }

        // World point to screen pixels (origin bottom left); z is the depth in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Rect p = pixelRect;
            float t = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = Mathf.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
            float vx = (local.x / (z * t * aspect) + 1) * 0.5f;
            float vy = (local.y / (z * t) + 1) * 0.5f;
            return new Vector3(p.x + vx * p.width, p.y + vy * p.height, local.z);
        }
    }

    public enum LightType { Spot = 0, Directional = 1, Point = 2, Area = 3 }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public float intensity { get; set; } = 1f;
        public Color color { get; set; } = Color.white;
        public int cullingMask { get; set; } = -1;
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

    public partial class GameObject
    {
        // Quad, Cube, Sphere: a mesh with normals and uv in a MeshFilter, a MeshRenderer with a
        // plain material and a MeshCollider on the same mesh.
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            Mesh mesh;
            switch (type)
            {
                case PrimitiveType.Sphere: mesh = Mesh.Sphere(); break;
                case PrimitiveType.Cube: mesh = Mesh.Cube(); break;
                case PrimitiveType.Quad: mesh = Mesh.Quad(); break;
                default: throw new NotSupportedException("CreatePrimitive(" + type + ") is not in the stand-in");
            }
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>().sharedMesh = mesh;
            go.AddComponent<MeshRenderer>().sharedMaterial = new Material("Default-Diffuse");
            go.AddComponent<MeshCollider>().sharedMesh = mesh;
            return go;
        }
    }
}
