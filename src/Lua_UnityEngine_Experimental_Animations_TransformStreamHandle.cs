/*
 * Exposes the TransformStreamHandle struct to Lua through static wrappers that take the handle
 * from stack slot 1, an AnimationStream from slot 2 and, for setters, a value from slot 3. Getters
 * and the two Boolean checks push true and then their result, and return 2. Resolve and the
 * setters push only true and return 1, after passing their local copy of the struct to setBack
 * because it was read by value. Exceptions go through error(l, e). reg places the thirteen
 * wrappers in the type table and creates a metatable whose constructor yields a default handle.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
using UnityEngine.Experimental.Animations;
/// <summary>
/// Unlike the scene-handle binding, this one also registers Resolve and IsResolved, and its reg
/// lists the getters and setters in a different order.
/// </summary>
public class Lua_UnityEngine_Experimental_Animations_TransformStreamHandle : LuaObject {
	/// <summary>
	/// Each wrapper carries this attribute so it can be called as a LuaCSFunction from native Lua
	/// code on AOT platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			#region argument check
			#endregion

			#region argument get

			// Ignores all arguments and builds a default handle. The return of 2 counts the true
			// and the handle.
			UnityEngine.Experimental.Animations.TransformStreamHandle self = new UnityEngine.Experimental.Animations.TransformStreamHandle();
			pushValue(l, true);
			pushValue(l, self);

			#endregion

			return 2;
		}
		catch (Exception e) {
			// Exceptions are passed to error(l, e), whose value becomes the return, so none
			// escapes to the native caller.
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsValid(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			// Slot 1 is the handle, which is the receiver in Lua's colon syntax, and slot 2 the
			// stream; checkValueType fills each out variable by position.
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Lua receives true and then the Boolean from IsValid.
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
	static public int Resolve(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Resolve returns nothing, so the wrapper pushes only true. It is a separate call from
			// IsResolved, and the wrapper enforces no order between them; Lua code decides when to
			// call each.
			self.Resolve(stream);
			pushValue(l, true);
			#endregion

			// Resolve is called on self, which is a struct copy from slot 1, so setBack receives
			// that copy afterwards.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsResolved(IntPtr l) {
		try {
			#region argument check
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Returns true plus the Boolean from IsResolved for this stream, letting Lua check the
			// handle before reading or writing through it.
			bool ret = self.IsResolved(stream);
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Lua receives true and then a Vector3 position.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 position = new UnityEngine.Vector3();
			// The new position is read from slot 3, so the Lua call is h:SetPosition(stream, pos).
			checkType(l, 3, out position);
			#endregion

			#region argument get
			self.SetPosition(stream, position);
			pushValue(l, true);
			#endregion

			// Like every setter here, this passes the copy to setBack and returns 1 for the true
			// alone.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Returns true plus a Quaternion.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Quaternion rotation = new UnityEngine.Quaternion();
			// Slot 3 must hold a Quaternion; checkType fills rotation from it.
			checkType(l, 3, out rotation);
			#endregion

			#region argument get
			self.SetRotation(stream, rotation);
			pushValue(l, true);
			#endregion

			// setBack receives the updated copy of self, and the count of 1 covers only true.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// The local-space counterpart of GetPosition, with the same two results.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 position = new UnityEngine.Vector3();
			// The local position is taken from slot 3.
			checkType(l, 3, out position);
			#endregion

			#region argument get
			self.SetLocalPosition(stream, position);
			pushValue(l, true);
			#endregion

			// The same handback and single-value return as the other setters.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Returns true plus the local rotation Quaternion.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Quaternion rotation = new UnityEngine.Quaternion();
			// The local rotation Quaternion is read from slot 3.
			checkType(l, 3, out rotation);
			#endregion

			#region argument get
			self.SetLocalRotation(stream, rotation);
			pushValue(l, true);
			#endregion

			// The struct copy goes to setBack, and only true is returned to Lua.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			#endregion

			#region argument get
			// Scale exists only in local space here, so Lua receives true and a Vector3.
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
			UnityEngine.Experimental.Animations.TransformStreamHandle self;
			checkValueType<UnityEngine.Experimental.Animations.TransformStreamHandle>(l, 1, out self);
			UnityEngine.Experimental.Animations.AnimationStream stream;
			checkValueType<UnityEngine.Experimental.Animations.AnimationStream>(l, 2, out stream);
			UnityEngine.Vector3 scale = new UnityEngine.Vector3();
			// The scale Vector3 comes from slot 3.
			checkType(l, 3, out scale);
			#endregion

			#region argument get
			self.SetLocalScale(stream, scale);
			pushValue(l, true);
			#endregion

			// As with the other setters, the modified copy is passed to setBack and one value is
			// returned.
			setBack(l, self);
			return 1;
		}
		catch (Exception e) {
			return error(l, e);
		}
	}
	/// <summary>
	/// Builds the Lua type table for the full type name and adds the thirteen wrappers. The
	/// metatable with the constructor and System.ValueType as the base type is created only after
	/// all members are added.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l, "UnityEngine.Experimental.Animations.TransformStreamHandle");
		addMember(l, IsValid);
		addMember(l, Resolve);
		addMember(l, IsResolved);
		addMember(l, GetPosition);
		addMember(l, SetPosition);
		addMember(l, GetRotation);
		addMember(l, SetRotation);
		addMember(l, GetLocalPosition);
		addMember(l, SetLocalPosition);
		addMember(l, GetLocalRotation);
		addMember(l, SetLocalRotation);
		addMember(l, GetLocalScale);
		addMember(l, SetLocalScale);
		createTypeMetatable(l, constructor, typeof(UnityEngine.Experimental.Animations.TransformStreamHandle), typeof(System.ValueType));
	}
}
