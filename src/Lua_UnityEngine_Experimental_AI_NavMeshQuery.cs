/*
 * Exposes a Unity navigation-mesh query struct to Lua through SLua. Each static wrapper reads the
 * query from Lua argument 1 and the other arguments by position. It then calls the engine method
 * of the same name and pushes a true flag, followed by any results. Path finding is split into
 * separate begin, update, end and result-fetch wrappers, which Lua calls in that order against the
 * same query value. reg publishes every wrapper under the engine type's name. Exceptions from
 * checks or engine calls are turned into a Lua-side error by error(l, e).
 */
using System;
using SLua;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and keeps no state of its own, so the query value lives on the Lua
/// side and is read afresh on every call.
/// </summary>
public class Lua_UnityEngine_Experimental_AI_NavMeshQuery : LuaObject {

	/// <summary>
	/// Builds a query from a NavMeshWorld at slot 2, an Allocator enum at slot 3 and an int at slot
	/// 4. The count 2 covers the success flag plus the new struct.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery o;
			UnityEngine.Experimental.AI.NavMeshWorld a1;
			checkValueType<UnityEngine.Experimental.AI.NavMeshWorld>(l, 2,out a1);
			Unity.Collections.Allocator a2;
			checkEnum<Unity.Collections.Allocator>(l, 3,out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			o = new UnityEngine.Experimental.AI.NavMeshQuery(a1,a2,a3);
			// Successful wrappers push true first so Lua can tell a normal return from the error
			// path, and every returned count includes that flag.
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Dispose acts on the local struct read from slot 1. setBack then hands that changed copy back
	/// to Lua; without it, the Lua-held value would not reflect the Dispose call. Only the flag is
	/// returned, hence 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Dispose(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			self.Dispose();
			pushValue(l, true);
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Starts a search between the locations at slots 2 and 3, with an int at slot 4 and a float
	/// NativeArray at slot 5. The status is pushed as its integer value, so Lua compares it against
	/// the PathQueryStatus flag numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int BeginFindPath(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.NavMeshLocation a1;
			checkValueType<UnityEngine.Experimental.AI.NavMeshLocation>(l, 2,out a1);
			UnityEngine.Experimental.AI.NavMeshLocation a2;
			checkValueType<UnityEngine.Experimental.AI.NavMeshLocation>(l, 3,out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			Unity.Collections.NativeArray<System.Single> a4;
			checkValueType<Unity.Collections.NativeArray<System.Single>>(l, 5,out a4);
			UnityEngine.Experimental.AI.PathQueryStatus ret = self.BeginFindPath(a1, a2, a3, a4);
			pushValue(l, true);
			pushEnum(l, (int)ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Slot 2 is the iteration budget. The out count of iterations actually run is pushed after the
	/// status, giving three results, for example true, the status number, and 50 when 50 iterations
	/// ran.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int UpdateFindPath(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			System.Int32 a1;
			checkType(l, 2, out a1);
			System.Int32 a2;
			UnityEngine.Experimental.AI.PathQueryStatus ret = self.UpdateFindPath(a1, out a2);
			pushValue(l, true);
			pushEnum(l, (int)ret);
			pushValue(l, a2);
			return 3;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Ends the search. The out value pushed third is the path size, which tells Lua how large a
	/// PolygonId slice to pass to GetPathResult.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int EndFindPath(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			System.Int32 a1;
			UnityEngine.Experimental.AI.PathQueryStatus ret = self.EndFindPath(out a1);
			pushValue(l, true);
			pushEnum(l, (int)ret);
			pushValue(l, a1);
			return 3;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Copies the found path into the PolygonId slice at slot 2 and returns the number of entries
	/// written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPathResult(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.PolygonId> a1;
			checkValueType<Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.PolygonId>>(l, 2,out a1);
			System.Int32 ret = self.GetPathResult(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Picks the engine overload by checking the type at slot 2: NavMeshLocation is tried before
	/// PolygonId, and slot 1 is read only after a match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			System.Int32 argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,2,typeof(UnityEngine.Experimental.AI.NavMeshLocation))){
				UnityEngine.Experimental.AI.NavMeshQuery self;
				checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
				UnityEngine.Experimental.AI.NavMeshLocation a1;
				checkValueType<UnityEngine.Experimental.AI.NavMeshLocation>(l, 2,out a1);
				System.Boolean ret = self.IsValid(a1);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}else if(matchType(l,argc,2,typeof(UnityEngine.Experimental.AI.PolygonId))){
				UnityEngine.Experimental.AI.NavMeshQuery self;
				checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
				UnityEngine.Experimental.AI.PolygonId a1;
				checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
				System.Boolean ret = self.IsValid(a1);
				pushValue(l, true);
				pushValue(l, ret);
				return 2;
			}
			// When neither type matches, the wrapper returns false plus a message instead of
			// raising an error, so callers must check the first result.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetAgentTypeIdForPolygon(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.PolygonId a1;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
			System.Int32 ret = self.GetAgentTypeIdForPolygon(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// The Vector3 at slot 2 is read with checkType, unlike the struct arguments, and the PolygonId
	/// at slot 3 names the polygon the new location is tied to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int CreateLocation(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Experimental.AI.PolygonId a2;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 3,out a2);
			UnityEngine.Experimental.AI.NavMeshLocation ret = self.CreateLocation(a1, a2);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Slots 2 and 3 are a position and an extents vector, and slots 4 and 5 are ints. The mapped
	/// NavMeshLocation is the single result after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MapLocation(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Vector3 a1;
			checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			System.Int32 a4;
			checkType(l, 5, out a4);
			UnityEngine.Experimental.AI.NavMeshLocation ret = self.MapLocation(a1, a2, a3, a4);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Batch form over three parallel slices. The moved locations are written into the NativeSlice
	/// at slot 2 rather than returned, so Lua reads them from that slice. Only the flag comes back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveLocations(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.NavMeshLocation> a1;
			checkValueType<Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.NavMeshLocation>>(l, 2,out a1);
			Unity.Collections.NativeSlice<UnityEngine.Vector3> a2;
			checkValueType<Unity.Collections.NativeSlice<UnityEngine.Vector3>>(l, 3,out a2);
			Unity.Collections.NativeSlice<System.Int32> a3;
			checkValueType<Unity.Collections.NativeSlice<System.Int32>>(l, 4,out a3);
			self.MoveLocations(a1, a2, a3);
			pushValue(l, true);
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Same flow as MoveLocations, but a single int at slot 4 replaces the per-location int slice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveLocationsInSameAreas(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.NavMeshLocation> a1;
			checkValueType<Unity.Collections.NativeSlice<UnityEngine.Experimental.AI.NavMeshLocation>>(l, 2,out a1);
			Unity.Collections.NativeSlice<UnityEngine.Vector3> a2;
			checkValueType<Unity.Collections.NativeSlice<UnityEngine.Vector3>>(l, 3,out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			self.MoveLocationsInSameAreas(a1, a2, a3);
			pushValue(l, true);
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Single-location form: returns the moved NavMeshLocation instead of writing into a slice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int MoveLocation(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.NavMeshLocation a1;
			checkValueType<UnityEngine.Experimental.AI.NavMeshLocation>(l, 2,out a1);
			UnityEngine.Vector3 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l, 4, out a3);
			UnityEngine.Experimental.AI.NavMeshLocation ret = self.MoveLocation(a1, a2, a3);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns four values: the flag, the engine's bool, and the two out vectors. The vectors are
	/// pushed even when the bool is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPortalPoints(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.PolygonId a1;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
			UnityEngine.Experimental.AI.PolygonId a2;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 3,out a2);
			UnityEngine.Vector3 a3;
			UnityEngine.Vector3 a4;
			System.Boolean ret = self.GetPortalPoints(a1, a2, out a3, out a4);
			pushValue(l, true);
			pushValue(l, ret);
			pushValue(l, a3);
			pushValue(l, a4);
			return 4;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the polygon's local-to-world Matrix4x4. PolygonWorldToLocalMatrix below gives the
	/// opposite mapping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PolygonLocalToWorldMatrix(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.PolygonId a1;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
			UnityEngine.Matrix4x4 ret = self.PolygonLocalToWorldMatrix(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int PolygonWorldToLocalMatrix(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.PolygonId a1;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
			UnityEngine.Matrix4x4 ret = self.PolygonWorldToLocalMatrix(a1);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}

	/// <summary>
	/// The polygon type enum is pushed as a plain int, like the path statuses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPolygonType(IntPtr l) {
		try {
			UnityEngine.Experimental.AI.NavMeshQuery self;
			checkValueType<UnityEngine.Experimental.AI.NavMeshQuery>(l, 1,out self);
			UnityEngine.Experimental.AI.PolygonId a1;
			checkValueType<UnityEngine.Experimental.AI.PolygonId>(l, 2,out a1);
			UnityEngine.Experimental.AI.NavMeshPolyTypes ret = self.GetPolygonType(a1);
			pushValue(l, true);
			pushEnum(l, (int)ret);
			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	/// <summary>
	/// Opens the type table named after the engine type and adds each wrapper under its method
	/// name. constructor is not added as a member: createTypeMetatable takes it directly, along
	/// with System.ValueType as the base type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"UnityEngine.Experimental.AI.NavMeshQuery");
		addMember(l,Dispose);
		addMember(l,BeginFindPath);
		addMember(l,UpdateFindPath);
		addMember(l,EndFindPath);
		addMember(l,GetPathResult);
		addMember(l,IsValid);
		addMember(l,GetAgentTypeIdForPolygon);
		addMember(l,CreateLocation);
		addMember(l,MapLocation);
		addMember(l,MoveLocations);
		addMember(l,MoveLocationsInSameAreas);
		addMember(l,MoveLocation);
		addMember(l,GetPortalPoints);
		addMember(l,PolygonLocalToWorldMatrix);
		addMember(l,PolygonWorldToLocalMatrix);
		addMember(l,GetPolygonType);
		createTypeMetatable(l,constructor, typeof(UnityEngine.Experimental.AI.NavMeshQuery),typeof(System.ValueType));
	}
}
