/*
 * Exposes the static members of UtilTools to Lua through SLua. Each method ending in _s is a
 * native callback that reads its arguments from the Lua stack by position and calls the UtilTools
 * method of the same name. It then pushes the boolean true as a success flag, followed by the
 * result when there is one, and returns how many values it pushed. Exceptions are caught in every
 * wrapper and handed to the base class error helper, so they never cross into native code. The
 * get_ and set_ pairs expose five static UtilTools fields or properties. reg builds the Lua type
 * table from all of these and must run on a Lua state before Lua code can reach UtilTools.
 */
using System;
using player;
using sound;
using UnityEngine;
using LuaInterface;
using SLua;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own; every value read or written lives in UtilTools, so a Lua call and a
/// C# call to the same member see the same data.
/// </summary>
public class Lua_UtilTools : LuaObject
{
	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as callable from native Lua code under
	/// ahead-of-time compilation, and every wrapper below carries it. Each wrapper takes the raw
	/// lua_State pointer and returns the number of values it left on the stack for Lua to receive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddChildNodeLayer_s(IntPtr l)
	{
		try
		{
			Transform node;
			// Lua arguments are 1-based stack slots, so the node is whatever the caller passed
			// first; an exception raised while converting it is caught below like any other
			// failure.
			checkType(l, 1, out node);
			UtilTools.AddChildNodeLayer(node);
			// The call has no result, so only the success flag is pushed and the count is 1.
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			// Whatever the base helper returns is passed back as the result count, so this path
			// does not depend on how many values the try block had pushed before it threw.
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AddChild_s(IntPtr l)
	{
		try
		{
			// The overload is picked only by how many arguments Lua passed; their types are
			// checked only afterwards by checkType. For example, AddChild(parent, prefab) takes
			// the first branch and AddChild(parent, prefab, pos) the second.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				GameObject go;
				checkType(l, 1, out go);
				GameObject prefabGo;
				checkType(l, 2, out prefabGo);
				GameObject o = UtilTools.AddChild(go, prefabGo);
				pushValue(l, true);
				// The new GameObject follows the success flag, so a Lua caller reads it as the
				// second return value.
				pushValue(l, o);
				return 2;
			}
			else if (argc == 3)
			{
				GameObject parent;
				checkType(l, 1, out parent);
				GameObject prefab;
				checkType(l, 2, out prefab);
				Vector3 position;
				// The third argument must convert to a Vector3; it is then passed on as the
				// position of the new child.
				checkType(l, 3, out position);
				GameObject o = UtilTools.AddChild(parent, prefab, position);
				pushValue(l, true);
				pushValue(l, o);
				return 2;
			}
			else
			{
				// Reached for any argument count other than 2 or 3, for example a call with 1 or 4
				// arguments. No exception is raised: Lua gets false and the message string as its
				// two results.
				pushValue(l, false);
				LuaDLL.lua_pushstring(l, "No matched override function to call");
				return 2;
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetImageAlpha_s(IntPtr l)
	{
		try
		{
			Image image;
			checkType(l, 1, out image);
			float a;
			// The Lua number is read as a float and handed to UtilTools.SetImageAlpha unchanged,
			// with no range check here.
			checkType(l, 2, out a);
			UtilTools.SetImageAlpha(image, a);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTransformAlpha_s(IntPtr l)
	{
		try
		{
			Transform trans;
			checkType(l, 1, out trans);
			float a;
			checkType(l, 2, out a);
			bool includeChildren;
			// The flag is a required third argument; a call with only the transform and alpha has
			// no value in slot 3 to read.
			checkType(l, 3, out includeChildren);
			UtilTools.SetTransformAlpha(trans, a, includeChildren);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetFileMD5_s(IntPtr l)
	{
		try
		{
			Byte[] buffer;
			// checkArray converts the Lua-side value in slot 1 into a new byte array before the
			// hash helper sees it.
			checkArray(l, 1, out buffer);
			string returnValue = UtilTools.GetFileMD5(buffer);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStringMD5_s(IntPtr l)
	{
		try
		{
			string sDataIn;
			checkType(l, 1, out sDataIn);
			string returnValue = UtilTools.GetStringMD5(sDataIn);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTimeStamp_s(IntPtr l)
	{
		try
		{
			// Takes no arguments, so any extra values passed from Lua are left unread; the int
			// result is pushed as a Lua number after the flag.
			int returnValue = UtilTools.GetTimeStamp();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetMilliseconds_s(IntPtr l)
	{
		try
		{
			// The double result is pushed as is, so a fractional part reaches Lua unchanged.
			double returnValue = UtilTools.GetMilliseconds();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetPing_s(IntPtr l)
	{
		try
		{
			// Also takes no arguments; the double result comes second, after the success flag.
			double returnValue = UtilTools.GetPing();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetClientTime_s(IntPtr l)
	{
		try
		{
			int returnValue = UtilTools.GetClientTime();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTimeStampWithHMS_s(IntPtr l)
	{
		try
		{
			// The six integers are read strictly by position, slot 1 through slot 6, and passed in
			// the same order. Swapping two arguments on the Lua side is not detected here.
			int year;
			checkType(l, 1, out year);
			int mouth;
			checkType(l, 2, out mouth);
			int day;
			checkType(l, 3, out day);
			int hour;
			checkType(l, 4, out hour);
			int minute;
			checkType(l, 5, out minute);
			int second;
			checkType(l, 6, out second);
			// The result is a double even though every input is an int.
			double returnValue = UtilTools.GetTimeStampWithHMS(year, mouth, day, hour, minute, second);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrentTime_s(IntPtr l)
	{
		try
		{
			double returnValue = UtilTools.GetCurrentTime();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetServerTime_s(IntPtr l)
	{
		try
		{
			// The int result is returned after the flag, the same shape as the other timestamp
			// wrappers.
			int returnValue = UtilTools.GetServerTime();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TimeStampToDateTime_s(IntPtr l)
	{
		try
		{
			uint time;
			// The first argument is read as an unsigned int, unlike the int values returned by
			// GetTimeStamp and GetServerTime.
			checkType(l, 1, out time);
			// The result type is inferred from UtilTools.TimeStampToDateTime, and pushValue pushes
			// it with whichever overload matches that type.
			var returnValue = UtilTools.TimeStampToDateTime(time);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TimeStampToString_s(IntPtr l)
	{
		try
		{
			// The argument count chooses between the default-format overload (1 argument) and the
			// explicit-format overload (2 arguments).
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				uint time;
				checkType(l, 1, out time);
				string returnValue = UtilTools.TimeStampToString(time);
				pushValue(l, true);
				pushValue(l, returnValue);
				return 2;
			}
			else if (argc == 2)
			{
				uint time;
				checkType(l, 1, out time);
				string format;
				checkType(l, 2, out format);
				// The format string is passed through untouched; this wrapper does not validate
				// it.
				string returnValue = UtilTools.TimeStampToString(time, format);
				pushValue(l, true);
				pushValue(l, returnValue);
				return 2;
			}
			else
			{
				// Any count other than 1 or 2 gives Lua false plus the message, the same fallback
				// used by AddChild_s.
				pushValue(l, false);
				LuaDLL.lua_pushstring(l, "No matched override function to call");
				return 2;
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTimeSpan_s(IntPtr l)
	{
		try
		{
			uint time;
			checkType(l, 1, out time);
			// The two arguments have different integer types: slot 1 is read as uint and slot 2 as
			// int, each with its own conversion.
			int severTime;
			checkType(l, 2, out severTime);
			string returnValue = UtilTools.GetTimeSpan(time, severTime);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ConvertDateTimeInt_s(IntPtr l)
	{
		try
		{
			System.DateTime time;
			// DateTime is a struct, so it is read through checkValueType rather than the
			// reference-type checkType path used for most other arguments.
			checkValueType(l, 1, out time);
			bool flag;
			checkType(l, 2, out flag);
			// The bool from slot 2 is passed with the DateTime, and the inferred result is pushed
			// after the flag.
			var returnValue = UtilTools.ConvertDateTimeInt(time, flag);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ConvertIntDateTime_s(IntPtr l)
	{
		try
		{
			uint d;
			// The uint from slot 1 is the only input, and the converted value is the second
			// result.
			checkType(l, 1, out d);
			var returnValue = UtilTools.ConvertIntDateTime(d);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Wrap_s(IntPtr l)
	{
		try
		{
			string needHaveTxt;
			checkType(l, 1, out needHaveTxt);
			// Slot 1 is read as a string, and the value returned by UtilTools.Wrap is handed back
			// to Lua unchanged.
			var returnValue = UtilTools.Wrap(needHaveTxt);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLayerRecursive_s(IntPtr l)
	{
		try
		{
			// matchType compares the argument count and each slot's type against the listed types,
			// starting at slot 1.
			int argc = LuaDLL.lua_gettop(l);
			// The int form is tested first, so a numeric second argument always reaches the
			// layer-index overload before the string test is tried.
			if (matchType(l, argc, 1, typeof(GameObject), typeof(int)))
			{
				GameObject gObj;
				checkType(l, 1, out gObj);
				int layerIndex;
				checkType(l, 2, out layerIndex);
				UtilTools.SetLayerRecursive(gObj, layerIndex);
				pushValue(l, true);
				return 1;
			}
			else if (matchType(l, argc, 1, typeof(GameObject), typeof(string)))
			{
				// Reached when the second argument matches string rather than int, so the layer is
				// given by name.
				GameObject gObj;
				checkType(l, 1, out gObj);
				string layerName;
				checkType(l, 2, out layerName);
				UtilTools.SetLayerRecursive(gObj, layerName);
				pushValue(l, true);
				return 1;
			}
			else
			{
				// Neither type pattern matched, for example a wrong argument count or a second
				// argument that is a table. Lua gets false and the message.
				pushValue(l, false);
				LuaDLL.lua_pushstring(l, "No matched override function to call");
				return 2;
			}
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetActiveRecursive_s(IntPtr l)
	{
		try
		{
			GameObject rootObject;
			checkType(l, 1, out rootObject);
			bool active;
			checkType(l, 2, out active);
			// Slot 1 is the root object and slot 2 the bool, and both are passed straight to
			// UtilTools.SetActiveRecursive.
			UtilTools.SetActiveRecursive(rootObject, active);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReverseSubstring_s(IntPtr l)
	{
		try
		{
			string str;
			checkType(l, 1, out str);
			int length;
			checkType(l, 2, out length);
			// The string and the int length are passed unchanged; this wrapper does not check the
			// length against the string.
			string returnValue = UtilTools.ReverseSubstring(str, length);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CallUIEvent_s(IntPtr l)
	{
		try
		{
			string eventID;
			checkType(l, 1, out eventID);
			short msgID;
			checkType(l, 2, out msgID);
			// The third argument must convert to EventManager.EventMultiArgs, a nested type of
			// EventManager.
			EventManager.EventMultiArgs eventMultiArgs;
			checkType(l, 3, out eventMultiArgs);
			// The three values are forwarded in slot order; the short message ID comes from a Lua
			// number.
			UtilTools.CallUIEvent(eventID, msgID, eventMultiArgs);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetHomeKeyAlwaysRelogin_s(IntPtr l)
	{
		try
		{
			bool bAlwaysRelogin;
			checkType(l, 1, out bAlwaysRelogin);
			int code;
			checkType(l, 2, out code);
			// The bool from slot 1 and the int code from slot 2 are forwarded together in one
			// call.
			UtilTools.SetHomeKeyAlwaysRelogin(bAlwaysRelogin, code);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Logout_s(IntPtr l)
	{
		try
		{
			// No arguments are read, so any values Lua passes are ignored.
			UtilTools.Logout();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ConnectSocket_s(IntPtr l)
	{
		try
		{
			string ip;
			checkType(l, 1, out ip);
			int port;
			checkType(l, 2, out port);
			// The address string and the port number are passed on unchanged; no checks are made
			// here.
			UtilTools.ConnectSocket(ip, port);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ChangeSocket_s(IntPtr l)
	{
		try
		{
			string ip;
			checkType(l, 1, out ip);
			int port;
			checkType(l, 2, out port);
			// Takes the same argument shape as ConnectSocket_s but calls UtilTools.ChangeSocket
			// instead.
			UtilTools.ChangeSocket(ip, port);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int AutoReLogin_s(IntPtr l)
	{
		try
		{
			UtilTools.AutoReLogin();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SendMsg_s(IntPtr l)
	{
		try
		{
			ProtoID id;
			// checkEnum converts the first argument into a ProtoID value.
			checkEnum(l, 1, out id);
			object muesage;
			// Read as a plain object, so whatever Lua value arrives in slot 2 is passed on as the
			// message without a type check here.
			checkType(l, 2, out muesage);
			UtilTools.SendMsg(id, muesage);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetEffectRenderQueue_s(IntPtr l)
	{
		try
		{
			Transform trans;
			checkType(l, 1, out trans);
			int queue;
			checkType(l, 2, out queue);
			// The transform and the int queue value are forwarded without validation.
			UtilTools.SetEffectRenderQueue(trans, queue);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReplaceSpaceText_s(IntPtr l)
	{
		try
		{
			Text targetText;
			checkType(l, 1, out targetText);
			string text;
			checkType(l, 2, out text);
			// The target Text and the new string are passed in slot order.
			UtilTools.ReplaceSpaceText(targetText, text);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetSortingOrder_s(IntPtr l)
	{
		try
		{
			GameObject gameobject;
			checkType(l, 1, out gameobject);
			int order;
			checkType(l, 2, out order);
			// The int order from slot 2 is applied by UtilTools.SetSortingOrder; no range is
			// enforced here.
			UtilTools.SetSortingOrder(gameobject, order);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ReplayEffect_s(IntPtr l)
	{
		try
		{
			Transform transform;
			checkType(l, 1, out transform);
			UtilTools.ReplayEffect(transform);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetScale_s(IntPtr l)
	{
		try
		{
			GameObject gameobject;
			checkType(l, 1, out gameobject);
			float scale;
			checkType(l, 2, out scale);
			// The Lua number is read as a float and passed as the scale.
			UtilTools.SetScale(gameobject, scale);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlaySoundEffect_s(IntPtr l)
	{
		try
		{
			string assetPath;
			checkType(l, 1, out assetPath);
			float fVolume;
			checkType(l, 2, out fVolume);
			bool loop;
			checkType(l, 3, out loop);
			float fDelayTime;
			checkType(l, 4, out fDelayTime);
			GameObject followTarget;
			checkType(l, 5, out followTarget);
			int speed;
			checkType(l, 6, out speed);
			float fadeOutTime;
			checkType(l, 7, out fadeOutTime);
			// All seven arguments are required and are read strictly by position. The result,
			// whose type is inferred from UtilTools.PlaySoundEffect, is returned after the flag.
			var returnValue = UtilTools.PlaySoundEffect(assetPath, fVolume, loop, fDelayTime, followTarget, speed, fadeOutTime);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlaySoundEffectLoop_s(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			int loopCounts;
			checkType(l, 2, out loopCounts);
			float fDelayTime;
			checkType(l, 3, out fDelayTime);
			// The path, the int loop count and the float delay are forwarded in slot order.
			UtilTools.PlaySoundEffectLoop(path, loopCounts, fDelayTime);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CloseAllSoundEffect_s(IntPtr l)
	{
		try
		{
			// Takes no arguments and returns only the success flag.
			UtilTools.CloseAllSoundEffect();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StopBGM_s(IntPtr l)
	{
		try
		{
			UtilTools.StopBGM();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetServerListTip_s(IntPtr l)
	{
		try
		{
			string tip;
			checkType(l, 1, out tip);
			bool cancelsel;
			checkType(l, 2, out cancelsel);
			float delay;
			checkType(l, 3, out delay);
			// The tip string, the bool from slot 2 and the float delay from slot 3 are forwarded
			// in that order.
			UtilTools.SetServerListTip(tip, cancelsel, delay);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClickInValidArea_s(IntPtr l)
	{
		try
		{
			// Takes no input; the inferred result is the second value Lua receives.
			var returnValue = UtilTools.ClickInValidArea();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ClickUI_s(IntPtr l)
	{
		try
		{
			// The same shape as ClickInValidArea_s: no arguments and one result after the flag.
			var returnValue = UtilTools.ClickUI();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SaveScreenshot_s(IntPtr l)
	{
		try
		{
			// No arguments and no result, so Lua receives only the flag.
			UtilTools.SaveScreenshot();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyString2Clipboard_s(IntPtr l)
	{
		try
		{
			string strv;
			checkType(l, 1, out strv);
			// The string from slot 1 is handed to UtilTools.CopyString2Clipboard, and nothing
			// comes back beyond the flag.
			UtilTools.CopyString2Clipboard(strv);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetStringFromClipboard_s(IntPtr l)
	{
		try
		{
			// The value read back from UtilTools.GetStringFromClipboard is returned as the second
			// result.
			var returnValue = UtilTools.GetStringFromClipboard();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayMovie_s(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			string guid;
			checkType(l, 2, out guid);
			int ret;
			checkType(l, 3, out ret);
			int transparentColor;
			checkType(l, 4, out transparentColor);
			int scaleType;
			checkType(l, 5, out scaleType);
			int quality;
			checkType(l, 6, out quality);
			UtilTools.onPlayVideoComplete onPlayVideoComplete;
			// The seventh argument is a Lua function that LuaDelegation.checkDelegate turns into
			// the C# delegate type UtilTools.onPlayVideoComplete. Lua code must pass it in slot 7,
			// after the six plain values.
			LuaDelegation.checkDelegate(l, 7, out onPlayVideoComplete);
			UtilTools.PlayMovie(path, guid, ret, transparentColor, scaleType, quality, onPlayVideoComplete);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PathCheck_s(IntPtr l)
	{
		try
		{
			string sAssetPath;
			checkType(l, 1, out sAssetPath);
			// Each of the three path-check wrappers reads one string and returns the inferred
			// result after the flag.
			var returnValue = UtilTools.PathCheck(sAssetPath);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PrefabPathCheck_s(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			var returnValue = UtilTools.PrefabPathCheck(path);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PngPathCheck_s(IntPtr l)
	{
		try
		{
			string path;
			checkType(l, 1, out path);
			var returnValue = UtilTools.PngPathCheck(path);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateShaders_s(IntPtr l)
	{
		try
		{
			GameObject go;
			checkType(l, 1, out go);
			// Only the GameObject is passed; this wrapper returns no result.
			UtilTools.UpdateShaders(go);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurrentNetworkType_s(IntPtr l)
	{
		try
		{
			// The int result from UtilTools.GetCurrentNetworkType is pushed as a Lua number.
			int returnValue = UtilTools.GetCurrentNetworkType();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurViewHeight_s(IntPtr l)
	{
		try
		{
			int returnValue = UtilTools.GetCurViewHeight();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetBgm_s(IntPtr l)
	{
		try
		{
			string bgmResName;
			checkType(l, 1, out bgmResName);
			// The resource name is forwarded, and the result of UtilTools.SetBgm, with its type
			// inferred, becomes the second return value.
			var returnValue = UtilTools.SetBgm(bgmResName);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FileHeadIsZenvaLor_s(IntPtr l)
	{
		try
		{
			Byte[] bytes;
			checkArray(l, 1, out bytes);
			// The bytes are converted with checkArray as in GetFileMD5_s, and the bool result is
			// returned after the flag.
			bool returnValue = UtilTools.FileHeadIsZenvaLor(bytes);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetFPS_s(IntPtr l)
	{
		try
		{
			FPSLevel level;
			// checkEnum converts slot 1 into an FPSLevel before UtilTools.SetFPS is called.
			checkEnum(l, 1, out level);
			UtilTools.SetFPS(level);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadHead_s(IntPtr l)
	{
		try
		{
			string sHeadID;
			checkType(l, 1, out sHeadID);
			RawImage iOwner;
			checkType(l, 2, out iOwner);
			string defHeadName;
			checkType(l, 3, out defHeadName);
			// The ID string, the target RawImage and the default name are forwarded in slot order.
			UtilTools.LoadHead(sHeadID, iOwner, defHeadName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UpdateAudioFile_s(IntPtr l)
	{
		try
		{
			string audioName;
			checkType(l, 1, out audioName);
			GameObject gameobject;
			checkType(l, 2, out gameobject);
			// The string and GameObject arguments go through unchanged; LoadAudioFile_s and
			// UploadAudioFileAndToText_s below take the same shape.
			UtilTools.UpdateAudioFile(audioName, gameobject);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int UploadAudioFileAndToText_s(IntPtr l)
	{
		try
		{
			string filePathName;
			checkType(l, 1, out filePathName);
			GameObject gameObject;
			checkType(l, 2, out gameObject);
			UtilTools.UploadAudioFileAndToText(filePathName, gameObject);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int LoadAudioFile_s(IntPtr l)
	{
		try
		{
			string audioName;
			checkType(l, 1, out audioName);
			GameObject gameobject;
			checkType(l, 2, out gameobject);
			UtilTools.LoadAudioFile(audioName, gameobject);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int clearAllAudio_s(IntPtr l)
	{
		try
		{
			// Takes no arguments and returns only the flag.
			UtilTools.clearAllAudio();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PickPhotoFormAlbum_s(IntPtr l)
	{
		try
		{
			string callbackGoName;
			checkType(l, 1, out callbackGoName);
			bool allowsEditing;
			checkType(l, 2, out allowsEditing);
			int width;
			checkType(l, 3, out width);
			int height;
			checkType(l, 4, out height);
			string savePhotoName;
			checkType(l, 5, out savePhotoName);
			// Five arguments in fixed order: the callback object name, the editing flag, the
			// width, the height and the save name. pickPhotoFromCamera_s takes the same shape.
			UtilTools.PickPhotoFormAlbum(callbackGoName, allowsEditing, width, height, savePhotoName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int pickPhotoFromCamera_s(IntPtr l)
	{
		try
		{
			string callbackGoName;
			checkType(l, 1, out callbackGoName);
			bool allowsEditing;
			checkType(l, 2, out allowsEditing);
			int width;
			checkType(l, 3, out width);
			int height;
			checkType(l, 4, out height);
			string savePhotoName;
			checkType(l, 5, out savePhotoName);
			UtilTools.pickPhotoFromCamera(callbackGoName, allowsEditing, width, height, savePhotoName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int asyncAudioUploadFile_s(IntPtr l)
	{
		try
		{
			string filename;
			checkType(l, 1, out filename);
			// Only the file name is read, and no result besides the flag comes back.
			UtilTools.asyncAudioUploadFile(filename);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWeChat_s(IntPtr l)
	{
		try
		{
			string iosUrl;
			checkType(l, 1, out iosUrl);
			string shareTitle;
			checkType(l, 2, out shareTitle);
			string shareDesc;
			checkType(l, 3, out shareDesc);
			// Each of the sharing wrappers from here on reads only strings, ints and bools by
			// position and returns just the success flag.
			UtilTools.ShareWeChat(iosUrl, shareTitle, shareDesc);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWeChatMoments_s(IntPtr l)
	{
		try
		{
			string title;
			checkType(l, 1, out title);
			string description;
			checkType(l, 2, out description);
			string webpageUrl;
			checkType(l, 3, out webpageUrl);
			UtilTools.ShareWeChatMoments(title, description, webpageUrl);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int FriendGroupInviteLua_s(IntPtr l)
	{
		try
		{
			int sid;
			checkType(l, 1, out sid);
			string extraData;
			checkType(l, 2, out extraData);
			string serverName;
			checkType(l, 3, out serverName);
			string nickName;
			checkType(l, 4, out nickName);
			string roleName;
			checkType(l, 5, out roleName);
			// The int from slot 1 is followed by four strings in slots 2 to 5, and all are passed
			// in that order.
			UtilTools.FriendGroupInviteLua(sid, extraData, serverName, nickName, roleName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWeChatForTuiGuang_s(IntPtr l)
	{
		try
		{
			string shareTitle;
			checkType(l, 1, out shareTitle);
			string shareDesc;
			checkType(l, 2, out shareDesc);
			string tuiGuangUrl;
			checkType(l, 3, out tuiGuangUrl);
			int sid;
			checkType(l, 4, out sid);
			// Here the int comes last, in slot 4, after the three strings; this order differs from
			// FriendGroupInviteLua_s.
			UtilTools.ShareWeChatForTuiGuang(shareTitle, shareDesc, tuiGuangUrl, sid);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWebToWeChatLua_s(IntPtr l)
	{
		try
		{
			int sid;
			checkType(l, 1, out sid);
			string extraData;
			checkType(l, 2, out extraData);
			string areaName;
			checkType(l, 3, out areaName);
			string nickName;
			checkType(l, 4, out nickName);
			string roleName;
			checkType(l, 5, out roleName);
			UtilTools.ShareWebToWeChatLua(sid, extraData, areaName, nickName, roleName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SharePictrueToWeChat_s(IntPtr l)
	{
		try
		{
			string filePathName;
			checkType(l, 1, out filePathName);
			bool pengYouQuan;
			checkType(l, 2, out pengYouQuan);
			// The bool in slot 2 is passed as the second argument of
			// UtilTools.SharePictrueToWeChat.
			UtilTools.SharePictrueToWeChat(filePathName, pengYouQuan);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareImageToWeChat_s(IntPtr l)
	{
		try
		{
			bool friendsCircle;
			checkType(l, 1, out friendsCircle);
			UtilTools.ShareImageToWeChat(friendsCircle);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int isAppStoreVersion_s(IntPtr l)
	{
		try
		{
			// No input; the inferred result is returned after the flag, as in the other query
			// wrappers that follow.
			var returnValue = UtilTools.isAppStoreVersion();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsReviewingVersion_s(IntPtr l)
	{
		try
		{
			var returnValue = UtilTools.IsReviewingVersion();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQID_s(IntPtr l)
	{
		try
		{
			// The int result from UtilTools.GetQID is pushed as a Lua number.
			int returnValue = UtilTools.GetQID();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetDefineProgramVersion_s(IntPtr l)
	{
		try
		{
			// The three version wrappers each return one string after the flag and read no
			// arguments.
			string returnValue = UtilTools.GetDefineProgramVersion();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetDefineSourceVersion_s(IntPtr l)
	{
		try
		{
			string returnValue = UtilTools.GetDefineSourceVersion();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCurSourceVersion_s(IntPtr l)
	{
		try
		{
			string returnValue = UtilTools.GetCurSourceVersion();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int HeartBeastSwitch_s(IntPtr l)
	{
		try
		{
			bool bHeartBeastSwitch;
			checkType(l, 1, out bHeartBeastSwitch);
			// The bool from slot 1 is forwarded, and IsHeartBeast_s below reads a value back.
			UtilTools.HeartBeastSwitch(bHeartBeastSwitch);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int IsHeartBeast_s(IntPtr l)
	{
		try
		{
			var returnValue = UtilTools.IsHeartBeast();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWeChatPic_s(IntPtr l)
	{
		try
		{
			int gongnengId;
			checkType(l, 1, out gongnengId);
			string path;
			checkType(l, 2, out path);
			string name;
			checkType(l, 3, out name);
			string lv;
			checkType(l, 4, out lv);
			string professionId;
			checkType(l, 5, out professionId);
			string signatureid;
			checkType(l, 6, out signatureid);
			string shareCode;
			checkType(l, 7, out shareCode);
			string serverId;
			checkType(l, 8, out serverId);
			string roleId;
			checkType(l, 9, out roleId);
			// Nine arguments in fixed order: an int in slot 1 and eight strings in slots 2 to 9. A
			// missing trailing argument leaves its slot empty when it is read.
			UtilTools.ShareWeChatPic(gongnengId, path, name, lv, professionId, signatureid, shareCode, serverId, roleId);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CheckIsNeedUpdate_s(IntPtr l)
	{
		try
		{
			UtilTools.CheckIsNeedUpdate();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MessageDialog_s(IntPtr l)
	{
		try
		{
			string titile;
			checkType(l, 1, out titile);
			string message;
			checkType(l, 2, out message);
			// The two strings are forwarded in slot order, first as the title and then as the
			// message.
			UtilTools.MessageDialog(titile, message);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetGray_s(IntPtr l)
	{
		try
		{
			GameObject rootObject;
			checkType(l, 1, out rootObject);
			bool includeChildren;
			checkType(l, 2, out includeChildren);
			// SetGray_s and RevertGray_s take the same shape, the root object plus a bool for
			// whether children are included.
			UtilTools.SetGray(rootObject, includeChildren);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RevertGray_s(IntPtr l)
	{
		try
		{
			GameObject rootObject;
			checkType(l, 1, out rootObject);
			bool includeChildren;
			checkType(l, 2, out includeChildren);
			UtilTools.RevertGray(rootObject, includeChildren);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetImage_s(IntPtr l)
	{
		try
		{
			GameObject gObj;
			checkType(l, 1, out gObj);
			string texName;
			checkType(l, 2, out texName);
			// The GameObject and the texture name string are forwarded unchanged.
			UtilTools.SetImage(gObj, texName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityColor_s(IntPtr l)
	{
		try
		{
			int quality;
			checkType(l, 1, out quality);
			// The int from slot 1 is passed as the quality, and the inferred result is returned
			// after the flag; GetQualityEffectColor_s works the same way.
			var returnValue = UtilTools.GetQualityColor(quality);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetQualityEffectColor_s(IntPtr l)
	{
		try
		{
			int quality;
			checkType(l, 1, out quality);
			var returnValue = UtilTools.GetQualityEffectColor(quality);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLabelQualityColor_s(IntPtr l)
	{
		try
		{
			Text lbl;
			checkType(l, 1, out lbl);
			string text;
			checkType(l, 2, out text);
			int quality;
			checkType(l, 3, out quality);
			// The label, its text and the int quality are forwarded in slot order.
			UtilTools.SetLabelQualityColor(lbl, text, quality);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int OnClickListener_s(IntPtr l)
	{
		try
		{
			GameObject target;
			checkType(l, 1, out target);
			UnityAction call;
			// The Lua function in slot 2 is converted into a UnityAction by
			// LuaDelegation.checkDelegate before it is registered.
			LuaDelegation.checkDelegate(l, 2, out call);
			UtilTools.OnClickListener(target, call);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int RemoveOnClickListener_s(IntPtr l)
	{
		try
		{
			GameObject target;
			checkType(l, 1, out target);
			UnityAction call;
			LuaDelegation.checkDelegate(l, 2, out call);
			// The delegate is converted from slot 2 in the same way as in OnClickListener_s and
			// then passed to UtilTools.RemoveOnClickListener.
			UtilTools.RemoveOnClickListener(target, call);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int loadTexture_s(IntPtr l)
	{
		try
		{
			RawImage target;
			checkType(l, 1, out target);
			string path;
			checkType(l, 2, out path);
			// The RawImage and the path string are forwarded, and nothing beyond the flag is
			// returned.
			UtilTools.loadTexture(target, path);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int loadTextureWithCallBack_s(IntPtr l)
	{
		try
		{
			RawImage target;
			checkType(l, 1, out target);
			string path;
			checkType(l, 2, out path);
			UnityAction call;
			// Same as loadTexture_s, except a Lua function in slot 3 is converted into a
			// UnityAction and passed along.
			LuaDelegation.checkDelegate(l, 3, out call);
			UtilTools.loadTextureWithCallBack(target, path, call);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PreloadTexture_s(IntPtr l)
	{
		try
		{
			string texName;
			checkType(l, 1, out texName);
			// Only the texture name is read.
			UtilTools.PreloadTexture(texName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Hash_s(IntPtr l)
	{
		try
		{
			object[] args;
			// checkParams gathers every argument from slot 1 upward into one array. For example,
			// Hash("a", 1, true) gives UtilTools.Hash an array of three elements, and a call with
			// no arguments gives it an empty array.
			checkParams(l, 1, out args);
			var returnValue = UtilTools.Hash(args);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetTextWithEllipsis_s(IntPtr l)
	{
		try
		{
			Text text;
			checkType(l, 1, out text);
			string str;
			checkType(l, 2, out str);
			// The Text component and the string are forwarded unchanged.
			UtilTools.SetTextWithEllipsis(text, str);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetAngleBetweenAB_s(IntPtr l)
	{
		try
		{
			Transform A;
			checkType(l, 1, out A);
			Transform B;
			checkType(l, 2, out B);
			// Both transforms are required, and the float result is returned after the flag.
			float returnValue = UtilTools.GetAngleBetweenAB(A, B);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateModel_s(IntPtr l)
	{
		try
		{
			string name;
			checkType(l, 1, out name);
			Vector3 position;
			checkType(l, 2, out position);
			float scale;
			checkType(l, 3, out scale);
			ModelDelegate.onModelEvent onMoodleTimeOut;
			// The fourth argument is a Lua function converted into a ModelDelegate.onModelEvent.
			// The created value, with its type inferred, is returned after the flag.
			LuaDelegation.checkDelegate(l, 4, out onMoodleTimeOut);
			var returnValue = UtilTools.CreateModel(name, position, scale, onMoodleTimeOut);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CalculateLengthOfText_s(IntPtr l)
	{
		try
		{
			Text value;
			checkType(l, 1, out value);
			// The Text from slot 1 is forwarded, and the inferred result becomes the second return
			// value.
			var returnValue = UtilTools.CalculateLengthOfText(value);
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetCanvasCamera_s(IntPtr l)
	{
		try
		{
			Canvas canvas;
			checkType(l, 1, out canvas);
			Camera camera;
			checkType(l, 2, out camera);
			// The Canvas and the Camera are read from slots 1 and 2 and passed on together.
			UtilTools.SetCanvasCamera(canvas, camera);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetBlocksRaycasts_s(IntPtr l)
	{
		try
		{
			GameObject rootObject;
			checkType(l, 1, out rootObject);
			bool blocksRaycasts;
			checkType(l, 2, out blocksRaycasts);
			// The root object and the bool are forwarded in slot order.
			UtilTools.SetBlocksRaycasts(rootObject, blocksRaycasts);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int InitPayConfig_s(IntPtr l)
	{
		try
		{
			string appId;
			checkType(l, 1, out appId);
			string appKey;
			checkType(l, 2, out appKey);
			// Both strings are passed on unchanged and nothing is returned.
			UtilTools.InitPayConfig(appId, appKey);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetScreenSize_s(IntPtr l)
	{
		try
		{
			// Takes no arguments; the result, whose type is inferred from UtilTools.GetScreenSize,
			// is pushed after the flag.
			var returnValue = UtilTools.GetScreenSize();
			pushValue(l, true);
			pushValue(l, returnValue);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int SetLogSwitch_s(IntPtr l)
	{
		try
		{
			bool nOpen;
			checkType(l, 1, out nOpen);
			// The bool from slot 1 is forwarded to UtilTools.SetLogSwitch.
			UtilTools.SetLogSwitch(nOpen);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CanTouchButton(IntPtr l)
	{
		try
		{
			// The getters read no arguments and return the flag plus the current value of the
			// static member.
			pushValue(l, true);
			pushValue(l, UtilTools.CanTouchButton);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_CanTouchButton(IntPtr l)
	{
		try
		{
			bool v;
			// The setters skip slot 1 and read the new value from slot 2, then return only the
			// flag.
			checkType(l, 2, out v);
			UtilTools.CanTouchButton = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_curSoundEffect(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Pushes whatever UtilTools.curSoundEffect holds at the moment of the read.
			pushValue(l, UtilTools.curSoundEffect);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_curSoundEffect(IntPtr l)
	{
		try
		{
			QuanoRia_SoundEffect v;
			// The value must convert to QuanoRia_SoundEffect; it is then stored directly into the
			// static member.
			checkType(l, 2, out v);
			UtilTools.curSoundEffect = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_jarTools(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Pushes the current UtilTools.jarTools object after the flag.
			pushValue(l, UtilTools.jarTools);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_jarTools(IntPtr l)
	{
		try
		{
			JARUtilTools v;
			// Replaces UtilTools.jarTools with the JARUtilTools value from slot 2.
			checkType(l, 2, out v);
			UtilTools.jarTools = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bLoginOtherDev(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Pushes the current value of UtilTools.bLoginOtherDev after the flag.
			pushValue(l, UtilTools.bLoginOtherDev);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bLoginOtherDev(IntPtr l)
	{
		try
		{
			bool v;
			// Stores the bool from slot 2 directly into UtilTools.bLoginOtherDev.
			checkType(l, 2, out v);
			UtilTools.bLoginOtherDev = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_grayMat(IntPtr l)
	{
		try
		{
			pushValue(l, true);
			// Pushes the current UtilTools.grayMat material after the flag.
			pushValue(l, UtilTools.grayMat);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_grayMat(IntPtr l)
	{
		try
		{
			Material v;
			// The Material from slot 2 replaces UtilTools.grayMat, so later reads from either C#
			// or Lua see the new value.
			checkType(l, 2, out v);
			UtilTools.grayMat = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Registers every wrapper on the Lua state. The order matters: the type table is set up first,
	/// all members are added to it, and the metatable is created last.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Sets up the table named by the full name of UtilTools; each addMember call below adds to
		// it.
		getTypeTable(l, typeof(UtilTools).FullName);
		// these are the static methods
		addMember(l, AddChildNodeLayer_s);
		// SLua derives the Lua-side name from the method name and treats a trailing _s as the mark
		// of a static member rather than part of the name, so renaming a wrapper changes the name
		// Lua code calls it by.
		addMember(l, AddChild_s);
		addMember(l, SetImageAlpha_s);
		addMember(l, SetTransformAlpha_s);
		addMember(l, GetFileMD5_s);
		addMember(l, GetStringMD5_s);
		addMember(l, GetTimeStamp_s);
		addMember(l, GetMilliseconds_s);
		addMember(l, GetPing_s);
		addMember(l, GetClientTime_s);
		addMember(l, GetTimeStampWithHMS_s);
		addMember(l, GetCurrentTime_s);
		addMember(l, GetServerTime_s);
		addMember(l, TimeStampToDateTime_s);
		addMember(l, TimeStampToString_s);
		addMember(l, GetTimeSpan_s);
		addMember(l, ConvertDateTimeInt_s);
		addMember(l, ConvertIntDateTime_s);
		addMember(l, Wrap_s);
		addMember(l, SetLayerRecursive_s);
		addMember(l, SetActiveRecursive_s);
		addMember(l, ReverseSubstring_s);
		addMember(l, CallUIEvent_s);
		addMember(l, SetHomeKeyAlwaysRelogin_s);
		addMember(l, Logout_s);
		addMember(l, ConnectSocket_s);
		addMember(l, ChangeSocket_s);
		addMember(l, AutoReLogin_s);
		addMember(l, SendMsg_s);
		addMember(l, SetEffectRenderQueue_s);
		addMember(l, ReplaceSpaceText_s);
		addMember(l, SetSortingOrder_s);
		addMember(l, ReplayEffect_s);
		addMember(l, SetScale_s);
		addMember(l, PlaySoundEffect_s);
		addMember(l, PlaySoundEffectLoop_s);
		addMember(l, CloseAllSoundEffect_s);
		addMember(l, StopBGM_s);
		addMember(l, SetServerListTip_s);
		addMember(l, ClickInValidArea_s);
		addMember(l, ClickUI_s);
		addMember(l, SaveScreenshot_s);
		addMember(l, CopyString2Clipboard_s);
		addMember(l, GetStringFromClipboard_s);
		addMember(l, PlayMovie_s);
		addMember(l, PathCheck_s);
		addMember(l, PrefabPathCheck_s);
		addMember(l, PngPathCheck_s);
		addMember(l, UpdateShaders_s);
		addMember(l, GetCurrentNetworkType_s);
		addMember(l, GetCurViewHeight_s);
		addMember(l, SetBgm_s);
		addMember(l, FileHeadIsZenvaLor_s);
		addMember(l, SetFPS_s);
		addMember(l, LoadHead_s);
		addMember(l, UpdateAudioFile_s);
		addMember(l, UploadAudioFileAndToText_s);
		addMember(l, LoadAudioFile_s);
		addMember(l, clearAllAudio_s);
        addMember(l, PickPhotoFormAlbum_s);
        addMember(l, pickPhotoFromCamera_s);
		addMember(l, asyncAudioUploadFile_s);
		addMember(l, ShareWeChat_s);
		addMember(l, ShareWeChatMoments_s);
		addMember(l, FriendGroupInviteLua_s);
		addMember(l, ShareWeChatForTuiGuang_s);
		addMember(l, ShareWebToWeChatLua_s);
		addMember(l, SharePictrueToWeChat_s);
		addMember(l, ShareImageToWeChat_s);
		addMember(l, isAppStoreVersion_s);
		addMember(l, IsReviewingVersion_s);
		addMember(l, GetQID_s);
		addMember(l, GetDefineProgramVersion_s);
		addMember(l, GetDefineSourceVersion_s);
		addMember(l, GetCurSourceVersion_s);
		addMember(l, HeartBeastSwitch_s);
		addMember(l, IsHeartBeast_s);
		addMember(l, ShareWeChatPic_s);
		addMember(l, CheckIsNeedUpdate_s);
		addMember(l, MessageDialog_s);
		addMember(l, SetGray_s);
		addMember(l, RevertGray_s);
		addMember(l, SetImage_s);
		addMember(l, GetQualityColor_s);
		addMember(l, GetQualityEffectColor_s);
		addMember(l, SetLabelQualityColor_s);
		addMember(l, OnClickListener_s);
		addMember(l, RemoveOnClickListener_s);
		addMember(l, loadTexture_s);
		addMember(l, loadTextureWithCallBack_s);
		addMember(l, PreloadTexture_s);
		addMember(l, Hash_s);
		addMember(l, SetTextWithEllipsis_s);
		addMember(l, GetAngleBetweenAB_s);
		addMember(l, CreateModel_s);
		addMember(l, CalculateLengthOfText_s);
		addMember(l, SetCanvasCamera_s);
		addMember(l, SetBlocksRaycasts_s);
		addMember(l, InitPayConfig_s);
		addMember(l, GetScreenSize_s);
		addMember(l, SetLogSwitch_s);
		// Each property pairs a getter with a setter under the given name, and the final false
		// registers it as a static member rather than an instance member.
		addMember(l, "CanTouchButton", get_CanTouchButton, set_CanTouchButton, false);
		addMember(l, "curSoundEffect", get_curSoundEffect, set_curSoundEffect, false);
		addMember(l, "jarTools", get_jarTools, set_jarTools, false);
		addMember(l, "bLoginOtherDev", get_bLoginOtherDev, set_bLoginOtherDev, false);
		addMember(l, "grayMat", get_grayMat, set_grayMat, false);
		// Closes registration; null is passed where a constructor callback would go, so this
		// registration gives Lua no way to construct a UtilTools.
		createTypeMetatable(l, null, typeof(UtilTools));
	}
}
