// Stand-in for the Unity engine: mesh data and Mesh.CombineMeshes, material properties, the canvas renderer's mesh,
// and the camera's screen rays over a Screen of a set size. No drawing: the values are kept for the code that reads them back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>One vertex of a UI mesh.</summary>
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Color32 color;
        public Vector2 uv0;
    }
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public partial class Mesh
    {
        List<int[]> m_subMeshes = new List<int[]> { new int[0] };
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int vertexCount { get { return vertices.Length; } }
        public int subMeshCount
        {
            get { return m_subMeshes.Count; }
            set { while (m_subMeshes.Count < value) m_subMeshes.Add(new int[0]); if (value < m_subMeshes.Count) m_subMeshes.RemoveRange(value, m_subMeshes.Count - value); }
        }
        /// <summary>All submeshes' triangles in one list; setting it leaves a single submesh.</summary>
        public int[] triangles { get { return m_subMeshes.SelectMany(t => t).ToArray(); } set { m_subMeshes = new List<int[]> { value ?? new int[0] }; } }
        public int[] GetTriangles(int submesh) { return (int[])m_subMeshes[submesh].Clone(); }
        public void Clear()
        {
            vertices = normals = new Vector3[0];
            uv = new Vector2[0];
            colors32 = new Color32[0];
            m_subMeshes = new List<int[]> { new int[0] };
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }
        /// <summary>
        /// Appends every instance's vertices (moved by its transform when useMatrices) and the triangles of its submesh,
        /// into one submesh when mergeSubMeshes, else one submesh an instance. A null mesh is reported and skipped.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var verts = new List<Vector3>(); var norms = new List<Vector3>(); var uvs = new List<Vector2>(); var cols = new List<Color32>();
            var subs = new List<int[]>();
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null) { Debug.LogError("Combine mesh instance " + Array.IndexOf(combine, ci) + " is null."); continue; }
                Matrix4x4 tr = useMatrices ? ci.transform : Matrix4x4.identity;
                int first = verts.Count, n = m.vertexCount;
                verts.AddRange(m.vertices.Select(v => tr.MultiplyPoint3x4(v)));
                norms.AddRange(m.normals.Length == n ? m.normals.Select(v => tr.MultiplyVector(v).normalized) : new Vector3[n]);
                uvs.AddRange(m.uv.Length == n ? m.uv : new Vector2[n]);
                cols.AddRange(m.colors32.Length == n ? m.colors32 : Enumerable.Repeat(new Color32(255, 255, 255, 255), n));
                subs.Add(m.GetTriangles(ci.subMeshIndex).Select(i => i + first).ToArray());
            }
            Clear();
            vertices = verts.ToArray();
            Mesh[] used = combine.Select(c => c.mesh).Where(m => m != null).ToArray();
            if (used.Any(m => m.normals.Length > 0)) normals = norms.ToArray();
            if (used.Any(m => m.uv.Length > 0)) uv = uvs.ToArray();
            if (used.Any(m => m.colors32.Length > 0)) colors32 = cols.ToArray();
            m_subMeshes = mergeSubMeshes ? new List<int[]> { subs.SelectMany(t => t).ToArray() } : subs;
            if (m_subMeshes.Count == 0) m_subMeshes.Add(new int[0]);
        }
    }

    /// <summary>Named shader properties, as set; an unset colour reads white.</summary>
    public partial class Material
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public bool HasProperty(string name) { return m_props.ContainsKey(name); }
        public void SetFloat(string name, float value) { m_props[name] = value; }
        public void SetColor(string name, Color value) { m_props[name] = value; }
        public Color GetColor(string name) { return m_props.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }
        public void SetVector(string name, Vector4 value) { m_props[name] = value; }
        public void SetTexture(string name, Texture value) { m_props[name] = value; }
        public Texture GetTexture(string name) { return m_props.TryGetValue(name, out object v) ? v as Texture : null; }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.m_props) m_props[kv.Key] = kv.Value; }
    }

    public partial class CanvasRenderer
    {
        Mesh m_mesh;
        public Material material { get; private set; }
        public Texture texture { get; private set; }
        public void SetMesh(Mesh mesh) { m_mesh = mesh; }
        public Mesh GetMesh() { return m_mesh; }
        public void SetMaterial(Material material, Texture texture) { this.material = material; this.texture = texture; }
    }

    /// <summary>The screen the cameras draw to; its size is a setting of the host.</summary>
    public static partial class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
    }

    public partial class Camera
    {
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        /// <summary>A ray from the near plane through a screen point (pixels from the bottom left).</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float x = pos.x / Screen.width * 2f - 1f, y = pos.y / Screen.height * 2f - 1f;
            if (orthographic)
                return new Ray(transform.TransformPoint(new Vector3(x * orthographicSize * aspect, y * orthographicSize, nearClipPlane)), transform.forward);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 local = new Vector3(x * t * aspect, y * t, 1f);
            return new Ray(transform.position + transform.rotation * (local * nearClipPlane), transform.rotation * local);
        }
    }
}
