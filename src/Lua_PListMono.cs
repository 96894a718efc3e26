/// <summary>
/// Lua binding for PListMono: each entry point pushes true, then any result.
/// </summary>
public class Lua_PListMono : SLua.LuaObject {
	/// <summary>
	/// Slot 1 is the component and slot 2 the string handed to ChangepListName; only the flag is
	/// returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ChangepListName(System.IntPtr l) {
		try {
			PListMono self=(PListMono)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.ChangepListName(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_onFinish(System.IntPtr l) {
		try {
			PListMono self=(PListMono)SLua.LuaObject.checkSelf(l);
			PListMono.onFinishDelegate v;
			// op 0 assigns and drops any handlers already on onFinish, 1 adds with +=, and 2
			// removes with -=. Any other code changes nothing yet still reports success.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.onFinish=v;
			else if(op==1) self.onFinish+=v;
			else if(op==2) self.onFinish-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// Returns two values, the flag and the current bLoop.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bLoop(System.IntPtr l) {
		try {
			PListMono self=(PListMono)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.bLoop);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// The Boolean from slot 2 replaces bLoop directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bLoop(System.IntPtr l) {
		try {
			PListMono self=(PListMono)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.bLoop=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	/// <summary>
	/// No constructor is passed. onFinish has a null getter, so scripts can set it but not read it,
	/// while bLoop gets both accessors.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"PListMono");
		SLua.LuaObject.addMember(l,ChangepListName);
		SLua.LuaObject.addMember(l,"onFinish",null,set_onFinish,true);
		SLua.LuaObject.addMember(l,"bLoop",get_bLoop,set_bLoop,true);
		SLua.LuaObject.createTypeMetatable(l,null,typeof(PListMono),typeof(UnityEngine.MonoBehaviour));
	}
}
