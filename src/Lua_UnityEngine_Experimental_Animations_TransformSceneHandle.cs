/*
 * Exposes the TransformSceneHandle struct to Lua. Each static wrapper reads its arguments from the
 * Lua stack by position: the handle at 1, the AnimationStream at 2 and, for setters, the new value
 * at 3. It forwards the call to the Unity struct and reports through its return value how many Lua
 * results it pushed. Getters push true and then the result. Setters push only true and then hand
 * their local copy of the handle to setBack, because the struct was read by value. reg ties the
 * wrappers together by placing them in the type table and creating a metatable whose constructor
 * yields a default handle.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using UnityEngine.Experimental.Animations;
/// <summary>
/// Every member is static and stateless, so all state lives on the Lua stack passed in as l.
/// </summary>
public class Lua_UnityEngine_Experimental_Animations_TransformSceneHandle : LuaObject {
	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which AOT platforms need
	/// for static methods invoked from the Lua C library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			#region argument check
			#endregion

			#region argument get

			// No arguments are checked or read, so any values the Lua caller passes are ignored
			// and the result is always the default struct.
			UnityEngine.Experimental.Animations.TransformSceneHandle self = new UnityEngine.Experimental.Animations.TransformSceneHandle();
			// The leading true is the status value every wrapper here pushes before its results,
			// and the return count includes it: 2 means Lua receives true plus the new handle.
			pushValue(l, true);
			pushValue(l, self);

			#endregion

			return 2;
		}
		catch (Exception e) {
			// Any exception is passed to error(l, e), whose value is returned, so it does not
			// propagate out of a method that native Lua code called.
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			// Slot 1 is the handle, which is the receiver when Lua writes h:IsValid(stream), and
			// slot 2 is the AnimationStream; checkValueType fills each out variable from its
			// position.
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// The Boolean from the handle is pushed after true, giving the count of 2.
			bool ret = self.IsValid(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetPosition(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Getters share one shape: the value read through the stream follows true, so
			// GetPosition's caller receives two values, true and a Vector3.
			UnityEngine.Vector3 ret = self.GetPosition(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetPosition(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 position = new UnityEngine.Vector3();
			// The position comes from slot 3, so the Lua call looks like h:SetPosition(stream,
			// pos), with three values on the stack.
			checkType(l, 3, out position);
			#endregion

			#region argument get
			self.SetPosition(stream, position);
			pushValue(l, true);
			#endregion

			// self is a struct copy taken from slot 1, and setBack receives that copy after the
			// call. The return of 1 counts only the true pushed above, so a setter gives Lua no
			// other value.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLocalPosition(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// The same pattern as GetPosition, except that it calls the local-space getter.
			UnityEngine.Vector3 ret = self.GetLocalPosition(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLocalPosition(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 position = new UnityEngine.Vector3();
			// The local position is read from slot 3, just as the world position is in
			// SetPosition.
			checkType(l, 3, out position);
			#endregion

			#region argument get
			self.SetLocalPosition(stream, position);
			pushValue(l, true);
			#endregion

			// The copy is handed back the same way as in SetPosition, and the count of 1 again
			// covers only true.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetRotation(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// The rotation is pushed to Lua as a Quaternion, not as Euler angles.
			UnityEngine.Quaternion ret = self.GetRotation(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetRotation(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Quaternion rotation = new UnityEngine.Quaternion();
			// Slot 3 must hold a Quaternion, and checkType fills rotation from it.
			checkType(l, 3, out rotation);
			#endregion

			#region argument get
			self.SetRotation(stream, rotation);
			pushValue(l, true);
			#endregion

			// setBack receives the updated copy of self, and only true is counted.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLocalRotation(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Returns true plus the local rotation as a Quaternion.
			UnityEngine.Quaternion ret = self.GetLocalRotation(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLocalRotation(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Quaternion rotation = new UnityEngine.Quaternion();
			checkType(l, 3, out rotation);
			#endregion

			#region argument get
			self.SetLocalRotation(stream, rotation);
			pushValue(l, true);
			#endregion

			// Same handback of the struct copy as the other setters.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetLocalScale(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Scale is offered only in local space, so no world-space scale wrapper is registered.
			UnityEngine.Vector3 ret = self.GetLocalScale(stream);
			pushValue(l, true);
			pushValue(l, ret);
			#endregion

			return 2;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetLocalScale(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformSceneHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformSceneHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 scale = new UnityEngine.Vector3();
			// The scale Vector3 is read from slot 3.
			checkType(l, 3, out scale);
			#endregion

			#region argument get
			self.SetLocalScale(stream, scale);
			pushValue(l, true);
			#endregion

			// After SetLocalScale the struct copy is passed to setBack, and the return of 1 counts
			// only true.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	/// <summary>
	/// getTypeTable opens the table for the full type name and each addMember adds one wrapper.
	/// createTypeMetatable comes last, with the constructor and System.ValueType as the base type,
	/// so the members are in place before the metatable is built.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l, "UnityEngine.Experimental.Animations.TransformSceneHandle");
		addMember(l, IsValid);
		addMember(l, GetPosition);
		addMember(l, SetPosition);
		addMember(l, GetLocalPosition);
		addMember(l, SetLocalPosition);
		addMember(l, GetRotation);
		addMember(l, SetRotation);
		addMember(l, GetLocalRotation);
		addMember(l, SetLocalRotation);
		addMember(l, GetLocalScale);
		addMember(l, SetLocalScale);
		createTypeMetatable(l, constructor, typeof(UnityEngine.Experimental.Animations.TransformSceneHandle), typeof(System.ValueType));
	}
}
