/*
 * Publishes PathQueryStatus values as a Lua enum table, letting Lua decode the status integers the
 * query wrappers push.
 */
using System;
using SLua;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using LuaInterface;

public class Lua_UnityEngine_Experimental_AI_PathQueryStatus : LuaObject {
	static public void reg(IntPtr l) {
		getEnumTable(l,"UnityEngine.Experimental.AI.PathQueryStatus");
		addMember(l,1,"WrongMagic");
		addMember(l,2,"WrongVersion");
		addMember(l,4,"OutOfMemory");
		addMember(l,8,"InvalidParam");
		addMember(l,16,"BufferTooSmall");
		addMember(l,32,"OutOfNodes");
		addMember(l,64,"PartialResult");
		// Detail bits sit under StatusDetailMask. InProgress, Success and Failure are separate
		// high bits.
		addMember(l,16777215,"StatusDetailMask");
		addMember(l,536870912,"InProgress");
		addMember(l,1073741824,"Success");
		addMember(l,-2147483648,"Failure");
		// Pops the table getEnumTable left on the stack.
		LuaDLL.lua_pop(l, 1);
	}
}
