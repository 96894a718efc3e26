/*
 * Exposes sdk.SDKManager to Lua scripts through SLua. Each wrapper takes its arguments off the Lua
 * stack, calls the manager, pushes a true success flag followed by any result, and returns how
 * many values it pushed. Wrappers for instance members never take an object from the stack: they
 * get the shared instance through Utils.Singleton, so all scripts act on one manager. Static
 * fields get getter and setter pairs that read or write the class-wide value directly. reg builds
 * the Lua type table, attaches the wrappers and properties, and then creates the type metatable
 * with Utils.Singleton<sdk.SDKManager> as the parent type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using SLua;

/// <summary>
/// LuaObject supplies pushValue, checkType, error, addMember, getTypeTable and createTypeMetatable,
/// which every wrapper here uses. The class holds no fields of its own, so all shared state lives
/// in sdk.SDKManager.
/// </summary>
public class Lua_sdk_SDKManager : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua as a LuaCSFunction under
	/// ahead-of-time compilation. Without the attribute, native code may be unable to call it on
	/// platforms that cannot build callback thunks at run time. Every wrapper below carries it for
	/// the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		// The argument checks sit inside the try as well, so a failed conversion ends in the catch
		// and never escapes the native callback as a managed exception.
		try
		{
			// Each call builds a new manager object and hands it to Lua. The other wrappers ignore
			// any object on the stack and go through Utils.Singleton instead, so this object is
			// not what they act on.
			var o = new sdk.SDKManager();
			// The success flag always comes first. Here it is followed by the new object, which is
			// why the method returns 2.
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			// error(l, e) turns the caught exception into SLua's failure result for this call.
			// Every wrapper ends this way, so a bad argument or a throwing manager method never
			// leaves a half-built result on the stack.
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Pay_s(IntPtr l)
	{
		try
		{
            // The singleton stands in for stack slot 1, so whatever Lua passes there is ignored
            // and the real arguments start at slot 2. Example: SDKManager:Pay("item", t) puts the
            // type table at 1, "item" at 2 and t at 3.
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			System.String arg0;
			// Slot 2 must hold a string. checkType throws on a mismatch and control jumps to the
			// catch, so Pay never runs with arguments of the wrong type.
			checkType(l, 2, out arg0);
			System.Collections.Hashtable arg1;
			// Slot 3 must convert to a Hashtable. Its contents are not inspected here; the pair is
			// handed to Pay as read.
			checkType(l,3,out arg1);
			self.Pay(arg0,arg1);
			// Pay's result, if it has one, is not captured, so only the flag is pushed. The
			// returned count must equal the number of pushValue calls.
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LoadUrlXml_s(IntPtr l)
	{
		try
		{
			sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
            // No arguments are read, so anything Lua passes after slot 1 is ignored.
            self.LoadUrlXml();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetConfig_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
            // Any return value of GetConfig is dropped; Lua only gets the success flag.
            self.GetConfig();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int init_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			// init, initToolSDK and initCommonSDK are separate entry points. None of these
			// wrappers checks bInited, _toolSDKInited or _commonSDKInited before calling, so
			// calling them twice from Lua reaches the manager twice.
			self.init();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int initToolSDK_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			self.initToolSDK();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int initCommonSDK_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			self.initCommonSDK();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int funcIconClick_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			System.String arg0;
			// Like Pay, this instance call reads its single string from slot 2 and leaves slot 1
			// unused.
			checkType(l, 2, out arg0);
			self.funcIconClick(arg0);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sendDeviceUniqueIdentifier_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			// Takes no arguments; only the singleton lookup and the flag are involved.
			self.sendDeviceUniqueIdentifier();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int sendNewbieguideDeviceUniqueIdentifier_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			System.String arg0;
			// The string at slot 2 is passed through; a non-string throws before the manager is
			// called.
			checkType(l, 2, out arg0);
			self.sendNewbieguideDeviceUniqueIdentifier(arg0);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int send2LocalStatisticServerUDID_s(IntPtr l)
	{
		try
		{
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			System.Object arg0;
			// The parameter is typed object, so this check is only as strict as checkType's
			// conversion to object.
			checkType(l, 2, out arg0);
			// The returned IEnumerator is not advanced here. It goes back to Lua as the second
			// result, and whatever steps through it decides when its body runs.
			System.Collections.IEnumerator o = self.send2LocalStatisticServerUDID(arg0);
			pushValue(l, true);
			pushValue(l, o);
			// Two results: the flag and the enumerator.
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Init_s(IntPtr l)
	{
		try
		{
			QuanoRia_INIParser arg0;
			// The argument must already be a QuanoRia_INIParser object pushed into Lua. A Lua
			// table or string fails checkType and raises a Lua error.
			checkType(l, 1, out arg0);
            // Init is static, so its argument is at slot 1, unlike the instance wrappers. Calling
            // it with a colon would put the type table in slot 1 and fail the QuanoRia_INIParser
            // check.
            sdk.SDKManager.Init(arg0);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int isAppStoreVersion_s(IntPtr l)
	{
		try
		{
            // A static query: no singleton lookup, and the boolean becomes the second returned
            // value.
            System.Boolean o = sdk.SDKManager.isAppStoreVersion();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int needWaitForSDKInitComplete_ToCheckVersion_s(IntPtr l)
	{
		try
		{
            // Also static and argument-free, so any value Lua passes is ignored.
            System.Boolean o = sdk.SDKManager.needWaitForSDKInitComplete_ToCheckVersion();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int ToCheckVersion_s(IntPtr l)
	{
		try
		{
            // ToCheckVersion_s and needWaitForSDKInitComplete_ToCheckVersion_s are independent
            // calls. This binding imposes no order between them.
            sdk.SDKManager.ToCheckVersion();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsOfficialPay_s(IntPtr l)
	{
		try
		{
            // Same shape as the other static boolean queries: the flag, then the result, for a
            // count of 2.
            System.Boolean o = sdk.SDKManager.IsOfficialPay();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IsTaiJiDunLoginServer_s(IntPtr l)
	{
		try
		{
            System.Boolean o = sdk.SDKManager.IsTaiJiDunLoginServer();
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int RequestTaiJiDunLoginIpPort_s(IntPtr l)
	{
		try
		{
            // Static with no arguments, so only the flag is returned.
            sdk.SDKManager.RequestTaiJiDunLoginIpPort();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int GetSaveUrl_s(IntPtr l)
	{
		try
		{
			System.String arg0;
			// Static, so the string is at slot 1. SDKManager.GetSaveUrl("x") passes "x", while a
			// colon call would push "x" to slot 2 and give the type table to checkType.
			checkType(l, 1, out arg0);
            // The resulting string is the second returned value.
            System.String o = sdk.SDKManager.GetSaveUrl(arg0);
			pushValue(l, true);
			pushValue(l, o);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bInited(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            // Getters for static fields read nothing from the stack, so they return the same
            // class-wide value however Lua reaches them.
            pushValue(l, sdk.SDKManager.bInited);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bInited(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// Setters read the new value from slot 2 because slot 1 holds the table being assigned
			// into. A value of the wrong type throws, and the field keeps its old value.
			checkType(l, 2, out v);
            // The flag is overwritten directly; no init method runs as a result.
            sdk.SDKManager.bInited = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_loadCallback(IntPtr l)
	{
		try
		{
            // loadCallback is an instance member, so it is changed on the singleton. reg gives it
            // no getter, so Lua can assign the delegate but cannot read it back.
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
            sdk.SDKManager.delegateLoadComplete v;
			// checkDelegate reports how the Lua value should be applied: 0 replaces the whole
			// invocation list, 1 adds v to it and 2 removes v from it.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Any other op value leaves loadCallback as it was, and the call still reports
			// success.
			if(op==0) self.loadCallback = v;
			else if(op==1) self.loadCallback += v;
			else if(op==2) self.loadCallback -= v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bUpdateServreTimedOut(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.bUpdateServreTimedOut);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bUpdateServreTimedOut(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
            // Only the stored flag changes; the wrapper starts no timer or retry.
            sdk.SDKManager.bUpdateServreTimedOut = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bLoadSDKManagerSuccess(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.bLoadSDKManagerSuccess);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bLoadSDKManagerSuccess(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
            // Like the other boolean setters, this assigns the static field and does nothing else.
            sdk.SDKManager.bLoadSDKManagerSuccess = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_bAppStore(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.bAppStore);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bAppStore(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
            // This setter only changes the bAppStore field; it does not call isAppStoreVersion.
            sdk.SDKManager.bAppStore = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_Q_ID(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.Q_ID);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_Q_ID(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// Q_ID is an Int32, so slot 2 must be a Lua number that checkType accepts as one;
			// anything else throws into the catch.
			checkType(l, 2, out v);
            sdk.SDKManager.Q_ID = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_S_QID(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.S_QID);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_S_QID(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// The same Int32 rule applies to S_QID.
			checkType(l, 2, out v);
            sdk.SDKManager.S_QID = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CurSDK(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.CurSDK);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_CurSDK(IntPtr l)
	{
		try
		{
			System.String v;
			// CurSDK is a string, so slot 2 must hold a string value.
			checkType(l, 2, out v);
            sdk.SDKManager.CurSDK = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_APKName(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.APKName);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_APKName(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.APKName = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_url_paths(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            // From url_paths through NoticeStrUrl the pairs expose static string fields. Each
            // getter pushes the current value and each setter replaces it; none of these wrappers
            // updates any other field.
            pushValue(l, sdk.SDKManager.url_paths);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_url_paths(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.url_paths = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LuaHotScriptURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.LuaHotScriptURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LuaHotScriptURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.LuaHotScriptURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VersionXMLUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.VersionXMLUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VersionXMLUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.VersionXMLUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VersionDownloadUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.VersionDownloadUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VersionDownloadUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.VersionDownloadUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PackageDownloadUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PackageDownloadUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PackageDownloadUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PackageDownloadUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PackageDownloadWeb(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PackageDownloadWeb);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PackageDownloadWeb(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PackageDownloadWeb = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginPort(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            // LoginPort is the only Int32 in the login group; the neighbouring login addresses are
            // strings.
            pushValue(l, sdk.SDKManager.LoginPort);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginPort(IntPtr l)
	{
		try
		{
			System.Int32 v;
			checkType(l, 2, out v);
            // A port written here replaces the stored value directly; no range check runs in this
            // wrapper.
            sdk.SDKManager.LoginPort = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_LoginUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.LoginUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_LoginUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.LoginUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AutoLoginUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AutoLoginUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AutoLoginUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AutoLoginUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FastLoginURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.FastLoginURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FastLoginURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.FastLoginURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SaveLastLoginServerURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.SaveLastLoginServerURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SaveLastLoginServerURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.SaveLastLoginServerURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AccountLoginURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AccountLoginURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AccountLoginURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AccountLoginURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AccountRegistURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AccountRegistURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AccountRegistURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AccountRegistURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AccountBindURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AccountBindURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AccountBindURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AccountBindURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ResetPasswordURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.ResetPasswordURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ResetPasswordURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.ResetPasswordURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_VerificationCodeURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.VerificationCodeURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_VerificationCodeURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.VerificationCodeURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ShareWebURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.ShareWebURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ShareWebURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.ShareWebURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_SharePicURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.SharePicURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_SharePicURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.SharePicURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PlatformPayUrlForLua(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PlatformPayUrlForLua);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PlatformPayUrlForLua(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PlatformPayUrlForLua = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_FriendGroupInviteURL(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.FriendGroupInviteURL);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_FriendGroupInviteURL(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.FriendGroupInviteURL = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PlatformPayUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PlatformPayUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PlatformPayUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PlatformPayUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NoticeUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.NoticeUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NoticeUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.NoticeUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BaiduTokenUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.BaiduTokenUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BaiduTokenUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.BaiduTokenUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PayConfigUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PayConfigUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PayConfigUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PayConfigUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AudioUpUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AudioUpUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AudioUpUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AudioUpUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_AudioSaveUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.AudioSaveUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_AudioSaveUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.AudioSaveUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_ServerListUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.ServerListUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_ServerListUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.ServerListUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PayCallbackUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.PayCallbackUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PayCallbackUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.PayCallbackUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_NoticeStrUrl(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager.NoticeStrUrl);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_NoticeStrUrl(IntPtr l)
	{
		try
		{
			System.String v;
			checkType(l, 2, out v);
            sdk.SDKManager.NoticeStrUrl = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get__toolSDKInited(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            // _toolSDKInited is exposed like any other field, so Lua can read it to see whether
            // the tool SDK was marked as set up.
            pushValue(l, sdk.SDKManager._toolSDKInited);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set__toolSDKInited(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
            // Setting this to true from Lua marks the tool SDK as set up whether or not
            // initToolSDK_s was ever called.
            sdk.SDKManager._toolSDKInited = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get__commonSDKInited(IntPtr l)
	{
		try
		{
			pushValue(l, true);
            pushValue(l, sdk.SDKManager._commonSDKInited);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set__commonSDKInited(IntPtr l)
	{
		try
		{
			System.Boolean v;
			checkType(l, 2, out v);
            // _commonSDKInited works the same way for the common SDK and initCommonSDK_s.
            sdk.SDKManager._commonSDKInited = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CommonSDKInterface(IntPtr l)
	{
		try
		{
            // CommonSDKInterface belongs to the instance, so it is read from the singleton rather
            // than from a static field.
            sdk.SDKManager self = Utils.Singleton<sdk.SDKManager>.getInstance();
			pushValue(l, true);
            // reg registers no setter for this member, so this class handles reads only.
            pushValue(l, self.CommonSDKInterface);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// The calls run in a fixed order: getTypeTable opens the table named sdk.SDKManager, each
	/// addMember attaches to it, and createTypeMetatable runs last.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "sdk.SDKManager");
		// Method wrappers are added by delegate alone, with no explicit Lua name passed here.
		addMember(l, Pay_s);
		addMember(l, LoadUrlXml_s);
		addMember(l, GetConfig_s);
		addMember(l, init_s);
		addMember(l, initToolSDK_s);
		addMember(l, initCommonSDK_s);
		addMember(l, funcIconClick_s);
		addMember(l, sendDeviceUniqueIdentifier_s);
		addMember(l, sendNewbieguideDeviceUniqueIdentifier_s);
		addMember(l, send2LocalStatisticServerUDID_s);
		addMember(l, Init_s);
		addMember(l, isAppStoreVersion_s);
		addMember(l, needWaitForSDKInitComplete_ToCheckVersion_s);
		addMember(l, ToCheckVersion_s);
		addMember(l, IsOfficialPay_s);
		addMember(l, IsTaiJiDunLoginServer_s);
		addMember(l, RequestTaiJiDunLoginIpPort_s);
		addMember(l, GetSaveUrl_s);
		// Properties pass a name, a getter, a setter and false. A null getter or setter leaves
		// that direction unregistered.
		addMember(l, "bInited", get_bInited, set_bInited, false);
		// Write-only: the null getter matches the absence of a get_loadCallback wrapper.
		addMember(l, "loadCallback", null, set_loadCallback, false);
		addMember(l, "bUpdateServreTimedOut", get_bUpdateServreTimedOut, set_bUpdateServreTimedOut, false);
		addMember(l, "bLoadSDKManagerSuccess", get_bLoadSDKManagerSuccess, set_bLoadSDKManagerSuccess, false);
		addMember(l, "bAppStore", get_bAppStore, set_bAppStore, false);
		addMember(l, "Q_ID", get_Q_ID, set_Q_ID, false);
		addMember(l, "S_QID", get_S_QID, set_S_QID, false);
		addMember(l, "CurSDK", get_CurSDK, set_CurSDK, false);
		addMember(l, "APKName", get_APKName, set_APKName, false);
		addMember(l, "url_paths", get_url_paths, set_url_paths, false);
		addMember(l, "LuaHotScriptURL", get_LuaHotScriptURL, set_LuaHotScriptURL, false);
		addMember(l, "VersionXMLUrl", get_VersionXMLUrl, set_VersionXMLUrl, false);
		addMember(l, "VersionDownloadUrl", get_VersionDownloadUrl, set_VersionDownloadUrl, false);
		addMember(l, "PackageDownloadUrl", get_PackageDownloadUrl, set_PackageDownloadUrl, false);
		addMember(l, "PackageDownloadWeb", get_PackageDownloadWeb, set_PackageDownloadWeb, false);
		addMember(l, "LoginPort", get_LoginPort, set_LoginPort, false);
		addMember(l, "LoginUrl", get_LoginUrl, set_LoginUrl, false);
		addMember(l, "AutoLoginUrl", get_AutoLoginUrl, set_AutoLoginUrl, false);
		addMember(l, "FastLoginURL", get_FastLoginURL, set_FastLoginURL, false);
		addMember(l, "SaveLastLoginServerURL", get_SaveLastLoginServerURL, set_SaveLastLoginServerURL, false);
		addMember(l, "AccountLoginURL", get_AccountLoginURL, set_AccountLoginURL, false);
		addMember(l, "AccountRegistURL", get_AccountRegistURL, set_AccountRegistURL, false);
		addMember(l, "AccountBindURL", get_AccountBindURL, set_AccountBindURL, false);
		addMember(l, "ResetPasswordURL", get_ResetPasswordURL, set_ResetPasswordURL, false);
		addMember(l, "VerificationCodeURL", get_VerificationCodeURL, set_VerificationCodeURL, false);
		addMember(l, "ShareWebURL", get_ShareWebURL, set_ShareWebURL, false);
		addMember(l, "SharePicURL", get_SharePicURL, set_SharePicURL, false);
		addMember(l, "PlatformPayUrlForLua", get_PlatformPayUrlForLua, set_PlatformPayUrlForLua, false);
		addMember(l, "FriendGroupInviteURL", get_FriendGroupInviteURL, set_FriendGroupInviteURL, false);
		addMember(l, "PlatformPayUrl", get_PlatformPayUrl, set_PlatformPayUrl, false);
		addMember(l, "NoticeUrl", get_NoticeUrl, set_NoticeUrl, false);
		addMember(l, "BaiduTokenUrl", get_BaiduTokenUrl, set_BaiduTokenUrl, false);
		addMember(l, "PayConfigUrl", get_PayConfigUrl, set_PayConfigUrl, false);
		addMember(l, "AudioUpUrl", get_AudioUpUrl, set_AudioUpUrl, false);
		addMember(l, "AudioSaveUrl", get_AudioSaveUrl, set_AudioSaveUrl, false);
		addMember(l, "ServerListUrl", get_ServerListUrl, set_ServerListUrl, false);
		addMember(l, "PayCallbackUrl", get_PayCallbackUrl, set_PayCallbackUrl, false);
		addMember(l, "NoticeStrUrl", get_NoticeStrUrl, set_NoticeStrUrl, false);
		addMember(l, "_toolSDKInited", get__toolSDKInited, set__toolSDKInited, false);
		addMember(l, "_commonSDKInited", get__commonSDKInited, set__commonSDKInited, false);
		// Read-only: the null setter means Lua cannot replace CommonSDKInterface through this
		// binding.
		addMember(l, "CommonSDKInterface", get_CommonSDKInterface, null, false);
		// constructor becomes the Lua-side constructor, typeof(sdk.SDKManager) ties the table to
		// the C# type, and Utils.Singleton<sdk.SDKManager> is passed as the parent type in the
		// inheritance chain.
		createTypeMetatable(l, constructor, typeof(sdk.SDKManager),typeof(Utils.Singleton<sdk.SDKManager>));
	}
}
