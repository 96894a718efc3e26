/// <summary>
/// Makes Scene.StartUpScene callable from Lua through SLua. Each static int function takes the Lua
/// state pointer, reads its arguments off the Lua stack, calls the matching instance or static
/// member of StartUpScene, then pushes true and any return value. Instance wrappers get their
/// target with checkSelf from stack slot 1, so Lua must pass the object first (colon syntax).
/// Static wrappers and the static field accessors do not need an instance. reg must run against the
/// Lua state before any of these functions can be reached: it opens the type table, adds every
/// wrapper and property, then builds the metatable with the constructor and Scene.BaseScene as the
/// base type. Exceptions are caught in every wrapper and handed to LuaObject.error, so they never
/// unwind through the native Lua call frame.
/// </summary>
public class Lua_Scene_StartUpScene : SLua.LuaObject
{
    /// <summary>
    /// The MonoPInvokeCallback attribute marks this static method as a native callback matching the
    /// LuaCSFunction signature, which ahead-of-time builds need before native Lua can call back
    /// into managed code.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try
        {
            // Nothing is read from the Lua stack here, so any arguments Lua passes to the
            // constructor are ignored and the parameterless constructor is always used.
            Scene.StartUpScene o = new Scene.StartUpScene();
            // The leading true is the success marker that every wrapper pushes before its results.
            // LuaObject.error in the catch block is the failure path instead.
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, o);
            // Returns 2 because two values were pushed: the success flag and the new object.
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int VersionCheckIsShow(System.IntPtr l)
    {
        try
        {
            // If slot 1 holds an object of another type, the cast throws InvalidCastException. The
            // catch block turns that into a Lua error instead of letting it escape.
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.Boolean ret = self.VersionCheckIsShow();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            // Two results: the flag and the Boolean from VersionCheckIsShow.
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Start(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.Start();
            SLua.LuaObject.pushValue(l, true);
            // Start returns nothing, so only the success flag goes back to Lua, and Lua receives
            // no value from the call.
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int Update(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            // The wrapper adds no per-frame logic of its own. Each call from Lua runs
            // StartUpScene.Update exactly once.
            self.Update();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int StartUp(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.StartUp();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int ReturnToLogin(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.ReturnToLogin();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int HideWaitWin(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.HideWaitWin();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int RestartVersionUpdate(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.RestartVersionUpdate();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int CheckFileExist(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.Boolean a1;
            // Slot 1 is the instance, so the arguments start at slot 2. They must arrive in the
            // order Boolean, string, callback, or checkType fails and the call ends in a Lua
            // error.
            SLua.LuaObject.checkType(l, 2, out a1);
            System.String a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            Scene.StartUpScene.FileCheckCallback a3;
            // checkDelegate turns the Lua value in slot 4 into a FileCheckCallback delegate, so
            // CheckFileExist can report back to Lua code through an ordinary C# delegate.
            SLua.LuaDelegation.checkDelegate(l, 4, out a3);
            // Whatever CheckFileExist produces reaches Lua only through the callback, because the
            // wrapper returns only the success flag.
            self.CheckFileExist(a1, a2, a3);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int ParseNoticeXML(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.String a1;
            // The single string argument sits in slot 2, after the instance.
            SLua.LuaObject.checkType(l, 2, out a1);
            self.ParseNoticeXML(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetNotice(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            // GetNotice gives Lua no value here. Any result has to come back through state or
            // calls this wrapper does not show.
            self.GetNotice();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IOSPay_Update(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            self.IOSPay_Update();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int PostHttpMessage(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.String a1;
            // Two strings are read from slots 2 and 3, in that order, and passed straight through
            // to PostHttpMessage. Swapping them in Lua swaps them in the call.
            SLua.LuaObject.checkType(l, 2, out a1);
            System.String a2;
            SLua.LuaObject.checkType(l, 3, out a2);
            self.PostHttpMessage(a1, a2);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int SendHttpMessage(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.String a1;
            SLua.LuaObject.checkType(l, 2, out a1);
            // SendHttpMessage gets the single string from slot 2. Nothing it produces is returned
            // to Lua.
            self.SendHttpMessage(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnEventSocketConnectOK(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            EventManager.EventMultiArgs a1;
            // The generic checkType is used because the argument is a managed EventMultiArgs
            // object, not a primitive Lua value. A value of the wrong type in slot 2 fails the
            // call.
            SLua.LuaObject.checkType<EventManager.EventMultiArgs>(l, 2, out a1);
            self.OnEventSocketConnectOK(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int OnEventSocketChangeOK(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            EventManager.EventMultiArgs a1;
            // Same argument handling as OnEventSocketConnectOK: the instance is in slot 1 and the
            // EventMultiArgs is in slot 2.
            SLua.LuaObject.checkType<EventManager.EventMultiArgs>(l, 2, out a1);
            self.OnEventSocketChangeOK(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int CheckIsNeedUpdate(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            // CheckIsNeedUpdate gives Lua only the success flag, so Lua learns no result from this
            // call.
            self.CheckIsNeedUpdate();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int GetVersionXml(System.IntPtr l)
    {
        try
        {
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            // The wrapper only obtains the IEnumerator and hands it to Lua. It never calls
            // MoveNext, so something else must iterate it for its steps to proceed.
            System.Collections.IEnumerator ret = self.GetVersionXml();
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, ret);
            // Two results: the success flag and the enumerator object.
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IOSPay_AddOrderNum_s(System.IntPtr l)
    {
        try
        {
            // Static wrapper with no self, so the three string arguments come from slots 1, 2 and
            // 3 rather than starting at 2.
            System.String a1;
            SLua.LuaObject.checkType(l, 1, out a1);
            System.String a2;
            SLua.LuaObject.checkType(l, 2, out a2);
            System.String a3;
            SLua.LuaObject.checkType(l, 3, out a3);
            // The call goes to the static method on the class, so its effect does not depend on
            // any StartUpScene instance.
            Scene.StartUpScene.IOSPay_AddOrderNum(a1, a2, a3);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IOSPay_DelOrderNum_s(System.IntPtr l)
    {
        try
        {
            System.String a1;
            // The one string argument is read from slot 1 because no instance is expected.
            SLua.LuaObject.checkType(l, 1, out a1);
            Scene.StartUpScene.IOSPay_DelOrderNum(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IOSPay_SaveOrder_s(System.IntPtr l)
    {
        try
        {
            System.Boolean a1;
            // The Boolean argument comes from slot 1, as with the other static wrappers.
            SLua.LuaObject.checkType(l, 1, out a1);
            Scene.StartUpScene.IOSPay_SaveOrder(a1);
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int IOSPay_GetLostOrder_s(System.IntPtr l)
    {
        try
        {
            // Takes no Lua arguments and returns nothing but the success flag.
            Scene.StartUpScene.IOSPay_GetLostOrder();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int ReturnToLoginAndUpdate_s(System.IntPtr l)
    {
        try
        {
            // Static call with no arguments, so it can run without holding a StartUpScene
            // instance.
            Scene.StartUpScene.ReturnToLoginAndUpdate();
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__tfUICamera(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            // The getter reads the static field directly without checkSelf. It pushes whatever
            // Transform is stored there, including null if none has been set.
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._tfUICamera);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__tfUICamera(System.IntPtr l)
    {
        try
        {
            UnityEngine.Transform v;
            // For property assignment the new value is read from slot 2, with slot 1 left to the
            // receiver the property was accessed on.
            SLua.LuaObject.checkType(l, 2, out v);
            // _tfUICamera is static, so this assignment replaces the value seen by all
            // StartUpScene instances and by any Lua code that reads it.
            Scene.StartUpScene._tfUICamera = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__tfSceneCamera(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._tfSceneCamera);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__tfSceneCamera(System.IntPtr l)
    {
        try
        {
            UnityEngine.Transform v;
            // Same setter pattern as _tfUICamera: the Transform from slot 2 overwrites the shared
            // static field.
            SLua.LuaObject.checkType(l, 2, out v);
            Scene.StartUpScene._tfSceneCamera = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__uiCamera(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            // Pushes the static Camera reference, which may be null.
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._uiCamera);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__uiCamera(System.IntPtr l)
    {
        try
        {
            UnityEngine.Camera v;
            // The value must convert to UnityEngine.Camera. A Transform or other type in slot 2
            // fails checkType and raises a Lua error.
            SLua.LuaObject.checkType(l, 2, out v);
            Scene.StartUpScene._uiCamera = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__sceneCamera(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._sceneCamera);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__sceneCamera(System.IntPtr l)
    {
        try
        {
            UnityEngine.Camera v;
            // Replaces the shared static scene camera with the Camera from slot 2.
            SLua.LuaObject.checkType(l, 2, out v);
            Scene.StartUpScene._sceneCamera = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get_bindString(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            // bindString is static, so reading it needs no instance and every caller sees the same
            // string.
            SLua.LuaObject.pushValue(l, Scene.StartUpScene.bindString);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set_bindString(System.IntPtr l)
    {
        try
        {
            System.String v;
            // The string in slot 2 overwrites the static field for all users of the class.
            SLua.LuaObject.checkType(l, 2, out v);
            Scene.StartUpScene.bindString = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__tmpLoginUrl(System.IntPtr l)
    {
        try
        {
            // _tmpLoginUrl is an instance field, unlike the other fields exposed here, so this
            // getter needs checkSelf to find the object in slot 1. reg registers it with true to
            // match.
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, self._tmpLoginUrl);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__tmpLoginUrl(System.IntPtr l)
    {
        try
        {
            // The setter also needs the instance from slot 1, with the new value in slot 2.
            Scene.StartUpScene self = (Scene.StartUpScene)SLua.LuaObject.checkSelf(l);
            System.String v;
            SLua.LuaObject.checkType(l, 2, out v);
            self._tmpLoginUrl = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__dicIOSPayOrderNum(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            // Pushes the static Dictionary reference itself to Lua.
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._dicIOSPayOrderNum);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__dicIOSPayOrderNum(System.IntPtr l)
    {
        try
        {
            System.Collections.Generic.Dictionary<System.String, System.String> v;
            // checkType gives a Dictionary of string to string from slot 2. Assigning it replaces
            // the whole static field reference; entries are not merged into the old dictionary.
            SLua.LuaObject.checkType(l, 2, out v);
            Scene.StartUpScene._dicIOSPayOrderNum = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int get__dicIOSPayProductID(System.IntPtr l)
    {
        try
        {
            SLua.LuaObject.pushValue(l, true);
            SLua.LuaObject.pushValue(l, Scene.StartUpScene._dicIOSPayProductID);
            return 2;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static public int set__dicIOSPayProductID(System.IntPtr l)
    {
        try
        {
            System.Collections.Generic.Dictionary<System.String, System.String> v;
            SLua.LuaObject.checkType(l, 2, out v);
            // Same replace-the-reference behaviour as _dicIOSPayOrderNum, applied to the product
            // ID dictionary.
            Scene.StartUpScene._dicIOSPayProductID = v;
            SLua.LuaObject.pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return SLua.LuaObject.error(l, e);
        }
    }

    /// <summary>
    /// Must run once against the Lua state before Lua code uses Scene.StartUpScene. The order of
    /// steps inside is required: open the type table, add members, then create the metatable.
    /// </summary>
    static public void reg(System.IntPtr l)
    {
        // Opens or creates the table named Scene.StartUpScene. The addMember calls that follow
        // fill this table, so they must come after this call.
        getTypeTable(l, "Scene.StartUpScene");
        // Wrappers added with no explicit name are registered under a name that SLua derives from
        // the method itself.
        addMember(l, VersionCheckIsShow);
        addMember(l, Start);
        addMember(l, Update);
        addMember(l, StartUp);
        addMember(l, ReturnToLogin);
        addMember(l, HideWaitWin);
        addMember(l, RestartVersionUpdate);
        addMember(l, CheckFileExist);
        addMember(l, ParseNoticeXML);
        addMember(l, GetNotice);
        addMember(l, IOSPay_Update);
        addMember(l, PostHttpMessage);
        addMember(l, SendHttpMessage);
        addMember(l, OnEventSocketConnectOK);
        addMember(l, OnEventSocketChangeOK);
        addMember(l, CheckIsNeedUpdate);
        addMember(l, GetVersionXml);
        // The _s wrappers are added the same way as the instance wrappers. They differ only in not
        // reading an instance from slot 1.
        addMember(l, IOSPay_AddOrderNum_s);
        addMember(l, IOSPay_DelOrderNum_s);
        addMember(l, IOSPay_SaveOrder_s);
        addMember(l, IOSPay_GetLostOrder_s);
        addMember(l, ReturnToLoginAndUpdate_s);
        // A property entry pairs a getter with a setter. The final false marks the field as
        // static, so no instance is needed to read or write it.
        addMember(l, "_tfUICamera", get__tfUICamera, set__tfUICamera, false);
        addMember(l, "_tfSceneCamera", get__tfSceneCamera, set__tfSceneCamera, false);
        addMember(l, "_uiCamera", get__uiCamera, set__uiCamera, false);
        addMember(l, "_sceneCamera", get__sceneCamera, set__sceneCamera, false);
        addMember(l, "bindString", get_bindString, set_bindString, false);
        // This is the only property registered with true, because _tmpLoginUrl is the only exposed
        // instance field and its accessors call checkSelf.
        addMember(l, "_tmpLoginUrl", get__tmpLoginUrl, set__tmpLoginUrl, true);
        addMember(l, "_dicIOSPayOrderNum", get__dicIOSPayOrderNum, set__dicIOSPayOrderNum, false);
        addMember(l, "_dicIOSPayProductID", get__dicIOSPayProductID, set__dicIOSPayProductID, false);
        // Creating the metatable last seals the members added above. It also links Scene.BaseScene
        // as the base type, so members not found here can be looked up through the base type's
        // table.
        createTypeMetatable(l, constructor, typeof(Scene.StartUpScene), typeof(Scene.BaseScene));
    }
}
