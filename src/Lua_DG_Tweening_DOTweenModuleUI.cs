/*
 * Exposes DOTween's UI tween methods to Lua as static functions on a Lua table named
 * DG.Tweening.DOTweenModuleUI. Each wrapper reads its arguments by position from the Lua stack
 * with checkType or checkEnum. It then forwards them to the DG.Tweening.DOTweenModuleUI method of
 * the same name and pushes a true flag followed by the resulting Tweener or Sequence, so Lua
 * receives two values. Wrappers that cover several C# overloads count the stack and test candidate
 * type lists in order with matchType, returning false and a message when none fits. reg publishes
 * all thirty wrappers on a Lua state.
 */
using System;
using LuaInterface;
using SLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;

/// <summary>
/// Derives from LuaObject, whose inherited helpers (matchType, checkType, checkEnum, pushValue,
/// error) do all stack reading and writing, and whose registration calls are used in reg. The class
/// keeps no state, so every wrapper depends only on the Lua stack it is handed.
/// </summary>
public class Lua_DG_Tweening_DOTweenModuleUI : LuaObject{    
	/// <summary>
	/// The callback attribute marks this static method as one native Lua code can call through the
	/// LuaCSFunction delegate type, which ahead-of-time compiled platforms need. Every wrapper
	/// below carries it, and any new wrapper must carry it too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int DOFade_s(IntPtr l)
	{
		try
		{        			
			// The stack height is the number of arguments the Lua call passed. It is handed to
			// each matchType test together with the starting index 1 and the expected types.
			int argc = LuaDLL.lua_gettop(l);

			// Candidates are tried top to bottom, and the first type list that matches the stack
			// decides which branch runs. All five take a target, the end alpha and the duration,
			// and differ only in the type of the target.
			if (matchType(l, argc, 1, typeof(UnityEngine.UI.Outline), typeof(float), typeof(float)))
			{
				UnityEngine.UI.Outline arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
				// The declared type of arg0 selects the C# overload at compile time, so each
				// branch binds to a different DOFade even though the call text is the same in all
				// five.
				DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFade(arg0, arg1, arg2);
				// Success is reported as two Lua return values, true and then the tween, which is
				// why 2 is returned. A Lua caller reads the flag before using the second value.
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Text), typeof(float), typeof(float)))
			{
				UnityEngine.UI.Text arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFade(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Image), typeof(float), typeof(float)))
			{
				UnityEngine.UI.Image arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFade(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.CanvasGroup), typeof(float), typeof(float)))
			{
				UnityEngine.CanvasGroup arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
				DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFade(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Graphic), typeof(float), typeof(float)))
			{
				UnityEngine.UI.Graphic arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFade(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// Reached when no candidate type list fits, for example when a number is passed where
			// a component was expected. The false flag and the message are returned to Lua as
			// ordinary values, not raised as a Lua error.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e)
		{
			// Any exception thrown while reading arguments or building the tween lands here. It is
			// handed to error, and the count that error returns becomes the number of Lua results.
			return error(l,e);
		}
	}
	
	/// <summary>
	/// Uses the same dispatch shape as DOFade, with a Color end value at position 2. The candidates
	/// are tried in the order Outline, Text, Graphic, Image, and each passes a target, a Color and
	/// a duration.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int DOColor_s(IntPtr l)
	{
		try
		{        			
			int argc = LuaDLL.lua_gettop(l);

            if (matchType(l, argc, 1, typeof(UnityEngine.UI.Outline), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Outline arg0;
                checkType(l, 1, out arg0);
                // Color is a struct read through the ref overload of checkType. C# requires a ref
                // argument to be definitely assigned, which is why it starts as default. Every
                // Vector2 and Vector3 argument below follows the same pattern.
                Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
				DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Text), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Text arg0;
				checkType(l, 1, out arg0);
                Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Graphic arg0;
				checkType(l, 1, out arg0);
				Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Image), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Image arg0;
				checkType(l, 1, out arg0);
				Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// No candidate matched. The same two-value failure pair is returned as in DOFade, with
			// false first and the message second.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
		}
		catch(Exception e)
		{
			return error(l,e);
		}
    }

    /// <summary>
    /// Single-overload wrappers like this one skip matchType and read straight by position: the
    /// Image at 1, the target fill amount at 2 and the duration at 3. Arguments past position 3 are
    /// never read. A wrong type does not produce the false-and-message pair; any exception it
    /// causes goes to the catch instead.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOFillAmount_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.Image arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFillAmount(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same layout as DOFillAmount, but a Gradient is read at position 2 and DOTween returns a
    /// Sequence rather than a Tweener. pushValue sends the Sequence back the same way, so Lua still
    /// sees the flag and the object as a pair.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOGradientColor_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.Image arg0;
            checkType(l, 1, out arg0);
            Gradient arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Sequence o = DG.Tweening.DOTweenModuleUI.DOGradientColor(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads a LayoutElement at 1, the Vector2 end value at 2, the duration at 3, and at 4 a bool
    /// that is passed on as DOTween's snapping parameter. All four positions are read
    /// unconditionally.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOFlexibleSize_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.LayoutElement arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOFlexibleSize(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same four-argument layout and order as DOFlexibleSize: LayoutElement, Vector2, duration,
    /// bool. Only the DOTween method that is called differs.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOMinSize_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.LayoutElement arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOMinSize(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same four-argument layout as the other LayoutElement wrappers. The only difference is that
    /// the result comes from DOPreferredSize.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOPreferredSize_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.LayoutElement arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOPreferredSize(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads an Outline at 1, a Vector2 end value at 2 and the duration at 3, with no bool.
    /// DOTween's Outline overload of DOScale is the one that gets called.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOScale_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.Outline arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOScale(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The RectTransform wrappers from here through DOSizeDelta share one layout. The target is at
    /// 1 and the end value at 2, as a Vector2, a Vector3 or a single float. The duration is at 3,
    /// and a bool follows at 4 wherever the DOTween method takes one.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPos(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The end value at position 2 is a single float rather than a Vector2. Otherwise the layout
    /// matches DOAnchorPos, including the bool at 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPosX_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPosX(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same float-plus-bool layout as DOAnchorPosX, forwarding to the Y variant.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPosY_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPosY(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A Vector3 is read at position 2, using the same default-then-ref pattern as the Vector2
    /// wrappers. The bool is at 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPos3D_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector3 arg1 = default(Vector3);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPos3D(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A float end value at 2 and a bool at 4, forwarded to the 3D X variant.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPos3DX_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPos3DX(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same layout as DOAnchorPos3DX, forwarding to the Y variant.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPos3DY_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPos3DY(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same layout as DOAnchorPos3DX, forwarding to the Z variant.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorPos3DZ_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorPos3DZ(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A Vector2 end value and a bool at 4, in the same layout as DOAnchorPos.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorMax_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorMax(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Mirrors DOAnchorMax exactly and only calls DOAnchorMin instead.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOAnchorMin_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOAnchorMin(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The pivot wrappers take no bool. Only three positions are read, and DOTween's
    /// three-parameter methods are called.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOPivot_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOPivot(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A single float end value at 2 and the duration at 3, with nothing read at position 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOPivotX_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOPivotX(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same three-argument float layout as DOPivotX, forwarding to the Y variant.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOPivotY_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOPivotY(arg0, arg1, arg2);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// A Vector2 end value, the duration and a bool at 4, in the same layout as DOAnchorPos.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOSizeDelta_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOSizeDelta(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads six positional arguments in the order DOTween declares them: the RectTransform, the
    /// Vector2 punch, the float duration, the int vibrato, the float elasticity and the bool
    /// snapping flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOPunchAnchorPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            int arg3;
            checkType(l, 4, out arg3);
            float arg4;
            checkType(l, 5, out arg4);
            bool arg5;
            checkType(l, 6, out arg5);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOPunchAnchorPos(arg0, arg1, arg2, arg3, arg4, arg5);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Two seven-argument candidates that differ only at position 3: a Vector2 strength is tested
    /// first, then a float strength. Both pass on the same trailing int, float and two bools.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOShakeAnchorPos_s(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);

			// A Vector2 at position 3 selects this branch. A number there fails this test and is
			// tried against the float-strength list below.
			if (matchType(l, argc, 1, typeof(UnityEngine.RectTransform), typeof(float), typeof(UnityEngine.Vector2), typeof(int), typeof(float), typeof(bool), typeof(bool)))
			{
				UnityEngine.RectTransform arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				Vector2 arg2 = default(Vector2);
				checkType(l, 3, ref arg2);
				int arg3;
				checkType(l, 4, out arg3);
				float arg4;
				checkType(l, 5, out arg4);
				bool arg5;
				checkType(l, 6, out arg5);
				bool arg6;
				checkType(l, 7, out arg6);
				DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOShakeAnchorPos(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.RectTransform), typeof(float), typeof(float), typeof(int), typeof(float), typeof(bool), typeof(bool)))
			{
				UnityEngine.RectTransform arg0;
				checkType(l, 1, out arg0);
				float arg1;
				checkType(l, 2, out arg1);
				float arg2;
				checkType(l, 3, out arg2);
				int arg3;
				checkType(l, 4, out arg3);
				float arg4;
				checkType(l, 5, out arg4);
				bool arg5;
				checkType(l, 6, out arg5);
				bool arg6;
				checkType(l, 7, out arg6);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOShakeAnchorPos(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// Neither seven-argument list matched. The same false-and-message pair is returned as
			// in the other multi-overload wrappers.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns a Sequence. The arguments follow DOTween's order: target, Vector2 end position,
    /// float jump power, int number of jumps, float duration and bool snapping.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOJumpAnchorPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.RectTransform arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            int arg3;
            checkType(l, 4, out arg3);
            float arg4;
            checkType(l, 5, out arg4);
            bool arg5;
            checkType(l, 6, out arg5);
            DG.Tweening.Sequence o = DG.Tweening.DOTweenModuleUI.DOJumpAnchorPos(arg0, arg1, arg2, arg3, arg4, arg5);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The ScrollRect wrappers take the target at 1, the end value at 2 (a Vector2 for both axes, a
    /// float for one), the duration at 3 and a bool at 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DONormalizedPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.ScrollRect arg0;
            checkType(l, 1, out arg0);
            Vector2 arg1 = default(Vector2);
            checkType(l, 2, ref arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DONormalizedPos(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// The float end value at position 2 is forwarded to the horizontal-only DOTween method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOHorizontalNormalizedPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.ScrollRect arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOHorizontalNormalizedPos(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same layout as DOHorizontalNormalizedPos, forwarding to the vertical-only method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOVerticalNormalizedPos_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.ScrollRect arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOVerticalNormalizedPos(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads a Slider at 1, a float end value at 2, the duration at 3 and the bool at 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOValue_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.Slider arg0;
            checkType(l, 1, out arg0);
            float arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOValue(arg0, arg1, arg2, arg3);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads six arguments in DOTween's order: the Text target, the end string, the duration, the
    /// rich-text flag, a ScrambleMode and the string of scramble characters. All six positions are
    /// read, so a Lua caller provides them in this order.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOText_s(IntPtr l)
    {
        try
        {
            UnityEngine.UI.Text arg0;
            checkType(l, 1, out arg0);
            string arg1;
            checkType(l, 2, out arg1);
            float arg2;
            checkType(l, 3, out arg2);
            bool arg3;
            checkType(l, 4, out arg3);
            DG.Tweening.ScrambleMode arg4;
            // ScrambleMode is an enum, so it is read with checkEnum rather than checkType.
            checkEnum(l, 5, out arg4);
            string arg5;
            checkType(l, 6, out arg5);
            DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOText(arg0, arg1, arg2, arg3, arg4, arg5);
            pushValue(l, true);
            pushValue(l, o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Three candidates tried in the order Text, Image, Graphic. Each takes a Color end value at 2
    /// and the duration at 3 and forwards to the matching DOBlendableColor overload.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static public int DOBlendableColor_s(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);

			if (matchType(l, argc, 1, typeof(UnityEngine.UI.Text), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Text arg0;
				checkType(l, 1, out arg0);
				Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOBlendableColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Image), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Image arg0;
				checkType(l, 1, out arg0);
				Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
                DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOBlendableColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else if (matchType(l, argc, 1, typeof(UnityEngine.UI.Graphic), typeof(UnityEngine.Color), typeof(float)))
			{
				UnityEngine.UI.Graphic arg0;
				checkType(l, 1, out arg0);
				Color arg1 = default(Color);
				checkType(l, 2, ref arg1);
				float arg2;
				checkType(l, 3, out arg2);
				DG.Tweening.Tweener o = DG.Tweening.DOTweenModuleUI.DOBlendableColor(arg0, arg1, arg2);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			// Reached when none of the three type lists fits. It returns the same
			// false-and-message pair as the other multi-overload wrappers.
			pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function to call");
			return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Publishes the wrappers on a Lua state. getTypeTable opens the table for the given type name,
    /// each addMember adds one wrapper to it, and createTypeMetatable finishes the registration. A
    /// new wrapper is exposed by adding another addMember line between the opening and closing
    /// calls, as the existing thirty are.
    /// </summary>
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "DG.Tweening.DOTweenModuleUI");
		addMember(l, DOFade_s);
		addMember(l, DOColor_s);
		addMember(l, DOFillAmount_s);
		addMember(l, DOGradientColor_s);
		addMember(l, DOFlexibleSize_s);
		addMember(l, DOMinSize_s);
		addMember(l, DOPreferredSize_s);
		addMember(l, DOScale_s);
		addMember(l, DOAnchorPos_s);
		addMember(l, DOAnchorPosX_s);
		addMember(l, DOAnchorPosY_s);
		addMember(l, DOAnchorPos3D_s);
		addMember(l, DOAnchorPos3DX_s);
		addMember(l, DOAnchorPos3DY_s);
		addMember(l, DOAnchorPos3DZ_s);
		addMember(l, DOAnchorMax_s);
		addMember(l, DOAnchorMin_s);
		addMember(l, DOPivot_s);
		addMember(l, DOPivotX_s);
		addMember(l, DOPivotY_s);
		addMember(l, DOSizeDelta_s);
		addMember(l, DOPunchAnchorPos_s);
		addMember(l, DOShakeAnchorPos_s);
		addMember(l, DOJumpAnchorPos_s);
		addMember(l, DONormalizedPos_s);
		addMember(l, DOHorizontalNormalizedPos_s);
		addMember(l, DOVerticalNormalizedPos_s);
		addMember(l, DOValue_s);
		addMember(l, DOText_s);
		addMember(l, DOBlendableColor_s);
		// null is passed where a constructor function would go, and typeof ties the metatable to
		// the C# DOTweenModuleUI type. Lua reaches only the static wrappers added above.
		createTypeMetatable(l, null, typeof(DG.Tweening.DOTweenModuleUI));
    }
}
