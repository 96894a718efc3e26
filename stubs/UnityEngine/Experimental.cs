// Stand-in for the Unity engine: the experimental navigation queries (a flat world in which every location is valid and a path is
// the straight line), transform handles of animation jobs, asset bundle patching, and the native containers and job handles they take.
using System;
using System.IO;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Collections
{
    public enum Allocator { Invalid, None, Temp, TempJob, Persistent }

    /// <summary>A fixed-length buffer; copies share their elements, as copies of a native buffer do.</summary>
    [NativeContainer]
    public struct NativeArray<T> : IDisposable where T : struct
    {
        internal T[] m_buffer;

        public int Length { get { return m_buffer == null ? 0 : m_buffer.Length; } }
        public T this[int index] { get { return m_buffer[index]; } set { m_buffer[index] = value; } }
        public void Dispose() { m_buffer = null; }
    }

    /// <summary>A view of a run of a NativeArray's elements; writing through it writes the array.</summary>
    [NativeContainer]
    public struct NativeSlice<T> where T : struct
    {
        readonly T[] m_buffer;
        readonly int m_start;

        public int Length { get; }
        public T this[int index] { get { return m_buffer[m_start + index]; } set { m_buffer[m_start + index] = value; } }
    }
}

namespace Unity.Collections.LowLevel.Unsafe
{
    /// <summary>Marks a struct that holds a buffer outside the managed heap.</summary>
    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class NativeContainerAttribute : Attribute { }
}

namespace Unity.Jobs
{
    /// <summary>A scheduled job. Jobs here run when they are scheduled, so a handle has nothing left to wait for.</summary>
    public struct JobHandle { }
}

namespace UnityEngine.Experimental.AI
{
    [Flags]
    public enum PathQueryStatus
    {
        Failure = int.MinValue,
        Success = 1 << 30,
        InProgress = 1 << 29,
        StatusDetailMask = 0xffffff,
        WrongMagic = 1,
        WrongVersion = 2,
        OutOfMemory = 4,
        InvalidParam = 8,
        BufferTooSmall = 16,
        OutOfNodes = 32,
        PartialResult = 64,
    }

    public enum NavMeshPolyTypes { Ground = 0, OffMeshConnection = 1 }

    public struct PolygonId : IEquatable<PolygonId>
    {
        internal ulong m_id;

        public bool IsNull() { return m_id == 0; }
        public bool Equals(PolygonId other) { return m_id == other.m_id; }
        public override bool Equals(object obj) { return obj is PolygonId other && Equals(other); }
        public override int GetHashCode() { return m_id.GetHashCode(); }
        public static bool operator ==(PolygonId x, PolygonId y) { return x.m_id == y.m_id; }
        public static bool operator !=(PolygonId x, PolygonId y) { return x.m_id != y.m_id; }
    }

    public struct NavMeshLocation
    {
        internal NavMeshLocation(Vector3 position, PolygonId polygon) { this.position = position; this.polygon = polygon; }

        public Vector3 position { get; }
        public PolygonId polygon { get; }
    }

    /// <summary>The navigation world: one flat polygon without bounds, on which every location lies.</summary>
    public struct NavMeshWorld
    {
        internal static readonly PolygonId Ground = new PolygonId { m_id = 1 };
        bool m_valid;

        public static NavMeshWorld GetDefaultWorld() { return new NavMeshWorld { m_valid = true }; }
        public bool IsValid() { return m_valid; }
        public void AddDependency(Unity.Jobs.JobHandle job) { }
    }

    /// <summary>
    /// Path queries on the flat world. A path is found in one step: both ends lie on the one polygon, so the path is that polygon
    /// and the way along it is the straight line between them. Copies of a query share its state, as copies of a native query do.
    /// </summary>
    public struct NavMeshQuery : IDisposable
    {
        class State
        {
            public PathQueryStatus status = PathQueryStatus.Failure;
            public NavMeshLocation start, end;
        }

        State m_state;

        public NavMeshQuery(NavMeshWorld world, Unity.Collections.Allocator allocator, int pathNodePoolSize = 0)
        {
            m_state = new State();
        }

        public void Dispose() { m_state = null; }

        State Live { get { return m_state ?? throw new ObjectDisposedException(nameof(NavMeshQuery)); } }

        public PathQueryStatus BeginFindPath(NavMeshLocation start, NavMeshLocation end, int areaMask = -1, Unity.Collections.NativeArray<float> costs = default)
        {
            State s = Live;
            if (!IsValid(start) || !IsValid(end)) return s.status = PathQueryStatus.Failure | PathQueryStatus.InvalidParam;
            s.start = start;
            s.end = end;
            return s.status = PathQueryStatus.InProgress;
        }

        public PathQueryStatus UpdateFindPath(int iterations, out int iterationsPerformed)
        {
            State s = Live;
            iterationsPerformed = 0;
            if (s.status != PathQueryStatus.InProgress || iterations <= 0) return s.status;
            iterationsPerformed = 1;
            return s.status = PathQueryStatus.Success;
        }

        public PathQueryStatus EndFindPath(out int pathSize)
        {
            State s = Live;
            pathSize = s.status == PathQueryStatus.Success ? 1 : 0;
            return s.status;
        }

        /// <summary>Writes the polygons of the last path found into the slice, as many as fit, and returns how many it wrote.</summary>
        public int GetPathResult(Unity.Collections.NativeSlice<PolygonId> path)
        {
            if (EndFindPath(out int size) != PathQueryStatus.Success || path.Length == 0) return 0;
            path[0] = Live.start.polygon;
            return Math.Min(size, path.Length);
        }

        public bool IsValid(NavMeshLocation location) { return IsValid(location.polygon); }
        public bool IsValid(PolygonId polygon) { return polygon == NavMeshWorld.Ground; }
        public int GetAgentTypeIdForPolygon(PolygonId polygon) { return 0; }
        public NavMeshLocation CreateLocation(Vector3 position, PolygonId polygon) { return new NavMeshLocation(position, polygon); }
        public NavMeshLocation MapLocation(Vector3 position, Vector3 extents, int agentTypeID, int areaMask = -1) { return new NavMeshLocation(position, NavMeshWorld.Ground); }

        /// <summary>Nothing stands in the way on the flat world, so a location moves all the way to its target.</summary>
        public NavMeshLocation MoveLocation(NavMeshLocation location, Vector3 target, int areaMask = -1) { return new NavMeshLocation(target, location.polygon); }

        public void MoveLocations(Unity.Collections.NativeSlice<NavMeshLocation> locations, Unity.Collections.NativeSlice<Vector3> targets, Unity.Collections.NativeSlice<int> areaMasks)
        {
            for (int i = 0; i < locations.Length; i++) locations[i] = MoveLocation(locations[i], targets[i], areaMasks[i]);
        }

        public void MoveLocationsInSameAreas(Unity.Collections.NativeSlice<NavMeshLocation> locations, Unity.Collections.NativeSlice<Vector3> targets, int areaMask = -1)
        {
            for (int i = 0; i < locations.Length; i++) locations[i] = MoveLocation(locations[i], targets[i], areaMask);
        }

        /// <summary>The one polygon has no neighbours, so there is no portal between two polygons.</summary>
        public bool GetPortalPoints(PolygonId polygon, PolygonId neighbourPolygon, out Vector3 left, out Vector3 right)
        {
            left = right = Vector3.zero;
            return false;
        }

        public Matrix4x4 PolygonLocalToWorldMatrix(PolygonId polygon) { return Matrix4x4.identity; }
        public Matrix4x4 PolygonWorldToLocalMatrix(PolygonId polygon) { return Matrix4x4.identity; }
        public NavMeshPolyTypes GetPolygonType(PolygonId polygon) { return NavMeshPolyTypes.Ground; }
    }
}

namespace UnityEngine.Experimental.Animations
{
    /// <summary>The stream an animation job reads and writes; the handles here act on their transforms directly.</summary>
    public struct AnimationStream { }

    /// <summary>A transform of the scene, read and written by an animation job.</summary>
    public struct TransformSceneHandle
    {
        internal Transform m_transform;

        public bool IsValid(AnimationStream stream) { return m_transform != null; }
        public Vector3 GetPosition(AnimationStream stream) { return m_transform.position; }
        public void SetPosition(AnimationStream stream, Vector3 position) { m_transform.position = position; }
        public Vector3 GetLocalPosition(AnimationStream stream) { return m_transform.localPosition; }
        public void SetLocalPosition(AnimationStream stream, Vector3 position) { m_transform.localPosition = position; }
        public Quaternion GetRotation(AnimationStream stream) { return m_transform.rotation; }
        public void SetRotation(AnimationStream stream, Quaternion rotation) { m_transform.rotation = rotation; }
        public Quaternion GetLocalRotation(AnimationStream stream) { return m_transform.localRotation; }
        public void SetLocalRotation(AnimationStream stream, Quaternion rotation) { m_transform.localRotation = rotation; }
        public Vector3 GetLocalScale(AnimationStream stream) { return m_transform.localScale; }
        public void SetLocalScale(AnimationStream stream, Vector3 scale) { m_transform.localScale = scale; }
    }

    /// <summary>A transform animated by the stream; Resolve binds the handle to the stream before repeated reads.</summary>
    public struct TransformStreamHandle
    {
        internal Transform m_transform;
        bool m_resolved;

        public bool IsValid(AnimationStream stream) { return m_transform != null; }
        public void Resolve(AnimationStream stream) { m_resolved = IsValid(stream); }
        public bool IsResolved(AnimationStream stream) { return m_resolved && IsValid(stream); }
        public Vector3 GetPosition(AnimationStream stream) { return m_transform.position; }
        public void SetPosition(AnimationStream stream, Vector3 position) { m_transform.position = position; }
        public Vector3 GetLocalPosition(AnimationStream stream) { return m_transform.localPosition; }
        public void SetLocalPosition(AnimationStream stream, Vector3 position) { m_transform.localPosition = position; }
        public Quaternion GetRotation(AnimationStream stream) { return m_transform.rotation; }
        public void SetRotation(AnimationStream stream, Quaternion rotation) { m_transform.rotation = rotation; }
        public Quaternion GetLocalRotation(AnimationStream stream) { return m_transform.localRotation; }
        public void SetLocalRotation(AnimationStream stream, Quaternion rotation) { m_transform.localRotation = rotation; }
        public Vector3 GetLocalScale(AnimationStream stream) { return m_transform.localScale; }
        public void SetLocalScale(AnimationStream stream, Vector3 scale) { m_transform.localScale = scale; }
    }
}

namespace UnityEngine.Experimental.AssetBundlePatching
{
    public static class AssetBundleUtility
    {
        /// <summary>Replaces the contents of each loaded bundle with those of the bundle file given beside it.</summary>
        public static void PatchAssetBundles(AssetBundle[] bundles, string[] filenames)
        {
            if (bundles.Length != filenames.Length) throw new ArgumentException("Each bundle needs one file name.");
            for (int i = 0; i < bundles.Length; i++) bundles[i].Patch(File.ReadAllBytes(filenames[i]));
        }
    }
}

namespace UnityEngine
{
    public partial class AssetBundle
    {
        internal void Patch(byte[] data)
        {
            m_assets.Clear();
            m_assets.AddRange(FromBytes(name, data).m_assets);
        }
    }
}
