/*
 * Exposes DOTweenAnimation to Lua through SLua, with each static wrapper reading its receiver and
 * arguments off the Lua stack, forwarding to the matching member and pushing a leading true before
 * any result. The returned int is how many values Lua receives: 1 for calls and setters, which
 * give back only the flag, and 2 when a value follows the flag. Every wrapper catches any
 * exception and returns whatever error yields, so all failures leave through that one path. reg
 * binds the method wrappers into the type table under the type name and pairs each get_/set_
 * wrapper under a field name. It then builds the metatable from the constructor and the
 * ABSAnimationComponent parent type.
 */
using System;
using DG.Tweening;
using System.Collections.Generic;
using LuaInterface;
using SLua;
using UnityEngine;
using lua = LuaInterface;

/// <summary>
/// Keeps no fields and has only static members, so all state these wrappers read or change lives on
/// the Lua stack or in the DOTweenAnimation they are handed.
/// </summary>
public class Lua_DG_Tweening_DOTweenAnimation : LuaObject
{
	/// <summary>
	/// The attribute marks the method as a LuaCSFunction callback, which ahead-of-time compiled
	/// platforms need before native code can call a static method. It builds the component with its
	/// parameterless constructor and gives Lua two values, true and then the new object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation ret = new DG.Tweening.DOTweenAnimation();
			// The flag goes first so that the count of 2 covers both values and the object always
			// sits in the second slot.
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			// Whatever goes wrong in construction or in pushing ends here, and the value error
			// returns becomes the result count in place of 2.
			return error(l, e);
		}
	}

	/// <summary>
	/// Index 1 must hold the receiver. checkSelf fetches it and the cast narrows it to
	/// DOTweenAnimation, so a missing or wrong receiver throws before CreateTween runs and lands in
	/// the catch. CreateTween returns nothing, so Lua gets only true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateTween(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.CreateTween();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same layout as CreateTween: the receiver comes from index 1, DOPlay is called on it and one
	/// value comes back. Nothing past index 1 is read, so any extra Lua arguments have no effect on
	/// the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlay(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOPlay();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to DOPlayBackwards on the receiver. Success yields only the flag, so Lua cannot
	/// learn anything about the playback state from this wrapper's result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayBackwards(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOPlayBackwards();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to DOPlayForward with no arguments beyond the receiver. The count of 1 means the
	/// Lua caller receives just true when the call does not throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayForward(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOPlayForward();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pauses through DOPause on the receiver at index 1. Like the other void forwards, it returns
	/// 1 so the flag is the only value on the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPause(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOPause();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to DOTogglePause. A call that succeeds gives Lua the lone value true, so the caller
	/// must read state elsewhere to know which way the toggle went.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOTogglePause(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOTogglePause();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Calls DORewind on the receiver and returns the flag alone. An exception from inside DORewind
	/// is handled by the same catch as a bad receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORewind(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DORewind();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// The only instance-method wrapper here that reads a Boolean. The value at index 2 is
	/// converted into a1 before DORestart runs, so DORestart is never reached if that conversion
	/// throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORestart(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean a1;
			// Index 2 because index 1 holds the receiver. In Lua, anim:DORestart(true) places anim
			// at 1 and true at 2.
			checkType(l, 2, out a1);
			self.DORestart(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to DOComplete with no arguments and returns only the flag on success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOComplete(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOComplete();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Calls DOKill on the receiver. The wrapper itself keeps no reference afterwards, and Lua gets
	/// back only true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOKill(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOKill();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// First of the string-argument wrappers. Each reads the receiver at 1 and the identifier at 2,
	/// converts the identifier with checkType into a1 and passes it on unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			// If the value at index 2 cannot be read as a string, the throw skips DOPlayById
			// entirely and the catch reports it.
			checkType(l, 2, out a1);
			self.DOPlayById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Passes the string from index 2 to DOPlayAllById. The count is 1 whatever that call does,
	/// because no result is pushed beyond the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPlayAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads the identifier at index 2 and forwards it to DOPauseAllById. Success is signalled only
	/// by the leading true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPauseAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPauseAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards the string at index 2 to DOPlayBackwardsById, with the same conversion-before-call
	/// order as DOPlayById.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayBackwardsById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPlayBackwardsById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Passes the identifier to DOPlayBackwardsAllById and returns the flag alone. Any throw from
	/// the conversion or the call is reported through error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayBackwardsAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPlayBackwardsAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a string and calls DOPlayForwardById with it. Lua receives one value on
	/// success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayForwardById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPlayForwardById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Same string-at-index-2 pattern, forwarding to DOPlayForwardAllById.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayForwardAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DOPlayForwardAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Takes no argument beyond the receiver and calls DOPlayNext, returning only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DOPlayNext(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DOPlayNext();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Forwards to DORewindAndPlayNext on the receiver at index 1. Nothing else is read from the
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORewindAndPlayNext(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			self.DORewindAndPlayNext();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts the identifier at index 2 and hands it to DORewindAllById. The count stays 1
	/// because the call's outcome is not pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORewindAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DORewindAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a string at index 2 for DORestartById. This differs from DORestart, which reads a
	/// Boolean at the same position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORestartById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DORestartById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Passes the string at index 2 to DORestartAllById and reports success with the single flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DORestartAllById(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String a1;
			checkType(l, 2, out a1);
			self.DORestartAllById(a1);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the List&lt;Tween&gt; from GetTweens as the second value. The count is 2 whatever the
	/// list holds, including when it has no entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTweens(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			// The list is held in ret so that the flag can be pushed before it, which keeps the
			// flag-first order all wrappers share.
			System.Collections.Generic.List<DG.Tweening.Tween> ret = self.GetTweens();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Calls CreateEditorPreview on the receiver and returns true followed by the Tween it
	/// produced, for a count of 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CreateEditorPreview(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.Tween ret = self.CreateEditorPreview();
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// A static member, so no receiver is checked and the System.Type argument sits at index 1, not
	/// 2. In Lua it is called without a receiver, with the type as its first argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int TypeToDOTargetType_s(IntPtr l)
	{
		try
		{
			System.Type a1;
			checkType(l, 1, out a1);
			// The static method is called on the class itself. Its result is a TargetType, which
			// is the same enum as targetType and forcedTargetType, so the pushed integer can be
			// fed straight to either setter.
			DG.Tweening.Core.TargetType ret = DG.Tweening.DOTweenAnimation.TypeToDOTargetType(a1);
			pushValue(l, true);
			// The enum is cast to int before pushEnum, so the value reaches Lua as its underlying
			// integer. For example, a member with underlying value 3 arrives in Lua as 3.
			pushEnum(l, (int)ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Getters share one shape: receiver at 1, then the flag, then the field, for a count of 2.
	/// When targetIsSelf holds false, Lua receives true, false, so the first value reports the
	/// call's success and not the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targetIsSelf(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.targetIsSelf);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Setters read the new value at index 2 and assign it only after conversion succeeds, so a
	/// failed conversion leaves the field as it was. They return only the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targetIsSelf(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.targetIsSelf = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the GameObject held in targetGO as the second value after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targetGO(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.targetGO);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a GameObject from index 2 and stores it in targetGO. A value that cannot be read as a
	/// GameObject throws before the assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targetGO(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l, 2, out v);
			self.targetGO = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads tweenTargetIsTargetGO and pushes it after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_tweenTargetIsTargetGO(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.tweenTargetIsTargetGO);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a Boolean and assigns tweenTargetIsTargetGO, returning one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_tweenTargetIsTargetGO(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.tweenTargetIsTargetGO = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes delay as a float after the flag. With delay at 0.5, Lua receives true, 0.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_delay(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.delay);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Single from index 2 into delay. A Lua number such as 1.25 becomes the float 1.25 in
	/// the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_delay(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.delay = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns duration after the flag. A duration of 2 gives Lua true, 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_duration(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.duration);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to Single and stores it in duration. No range check is made here, so any
	/// float that converts is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_duration(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.duration = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// easeType is an enum, so it is cast to int and pushed with pushEnum, the same way
	/// TypeToDOTargetType_s returns its result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_easeType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.easeType);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Enum setters use checkEnum rather than checkType, which reads the value at index 2 back into
	/// the Ease type that pushEnum exported as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_easeType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.Ease v;
			checkEnum(l, 2, out v);
			self.easeType = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the AnimationCurve object from easeCurve as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_easeCurve(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.easeCurve);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads an AnimationCurve at index 2 and assigns it to easeCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_easeCurve(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.AnimationCurve v;
			checkType(l, 2, out v);
			self.easeCurve = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes loopType as its underlying integer through pushEnum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_loopType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.loopType);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a LoopType at index 2 with checkEnum and stores it, so the integer from get_loopType
	/// round-trips back into the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_loopType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.LoopType v;
			checkEnum(l, 2, out v);
			self.loopType = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the Int32 loops value after the flag. For loops equal to 3, Lua receives true, 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_loops(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.loops);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads an Int32 from index 2 into loops. As with the other numeric setters, no bounds are
	/// enforced by the wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_loops(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.loops = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the string id. This is the kind of identifier value the ById wrappers take as their
	/// argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.id);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a string and assigns it to id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.id = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads the Boolean isRelative and returns it as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isRelative(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.isRelative);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stores the Boolean from index 2 into isRelative.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isRelative(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isRelative = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns isFrom after the success flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isFrom(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.isFrom);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns isFrom from the Boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isFrom(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isFrom = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes isIndependentUpdate as the second of two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isIndependentUpdate(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.isIndependentUpdate);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Boolean at index 2 and stores it in isIndependentUpdate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isIndependentUpdate(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isIndependentUpdate = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns autoKill after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_autoKill(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.autoKill);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a Boolean and writes autoKill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_autoKill(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.autoKill = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the isActive field, so a Lua caller reads it as the second return value and not the
	/// first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isActive(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.isActive);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns isActive from index 2, with the same convert-then-assign order as the other setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isActive(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isActive = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns isValid after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isValid(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.isValid);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stores the Boolean at index 2 in isValid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isValid(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.isValid = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the Component held in target as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_target(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.target);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Component from index 2 and assigns target. The field is typed Component, so the
	/// value must be readable as one or checkType throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_target(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Component v;
			checkType(l, 2, out v);
			self.target = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes animationType, a DOTweenAnimationType, as its integer value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_animationType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.animationType);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a DOTweenAnimationType with checkEnum from index 2 and stores it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_animationType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.Core.DOTweenAnimationType v;
			checkEnum(l, 2, out v);
			self.animationType = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes targetType as an integer, the same encoding TypeToDOTargetType_s uses for its result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targetType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.targetType);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a TargetType with checkEnum, so the integer returned by TypeToDOTargetType_s can be
	/// passed here as is.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targetType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.Core.TargetType v;
			checkEnum(l, 2, out v);
			self.targetType = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns forcedTargetType, which shares the TargetType enum with targetType, as its
	/// underlying integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_forcedTargetType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.forcedTargetType);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stores a TargetType read from index 2 in forcedTargetType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_forcedTargetType(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.Core.TargetType v;
			checkEnum(l, 2, out v);
			self.forcedTargetType = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes autoPlay after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_autoPlay(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.autoPlay);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns autoPlay from the Boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_autoPlay(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.autoPlay = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns useTargetAsV3 as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_useTargetAsV3(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.useTargetAsV3);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a Boolean and stores it in useTargetAsV3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_useTargetAsV3(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.useTargetAsV3 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes endValueFloat. With the field at 10, Lua receives true, 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueFloat(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueFloat);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Single at index 2 into endValueFloat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueFloat(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.endValueFloat = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the Vector3 endValueV3 after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueV3(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueV3);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Vector3 from index 2 with checkType and stores it in endValueV3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueV3(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Vector3 v;
			checkType(l, 2, out v);
			self.endValueV3 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the Vector2 endValueV2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueV2(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueV2);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to a Vector2 and assigns endValueV2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueV2(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Vector2 v;
			checkType(l, 2, out v);
			self.endValueV2 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the Color endValueColor as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueColor(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueColor);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Color at index 2 and stores it in endValueColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueColor(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Color v;
			checkType(l, 2, out v);
			self.endValueColor = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns endValueString after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueString(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueString);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Assigns endValueString from the string at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueString(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.endValueString = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the Rect endValueRect as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueRect(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueRect);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// The only setter here that reads its value with checkValueType rather than checkType, so Rect
	/// arguments go through a different conversion path from the other struct setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueRect(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Rect v;
			checkValueType(l, 2, out v);
			self.endValueRect = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns the Transform held in endValueTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_endValueTransform(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.endValueTransform);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a Transform from index 2 and stores it in endValueTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_endValueTransform(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l, 2, out v);
			self.endValueTransform = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes optionalBool0 after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalBool0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.optionalBool0);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stores the Boolean from index 2 in optionalBool0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalBool0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Boolean v;
			checkType(l, 2, out v);
			self.optionalBool0 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns optionalFloat0 as the second result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalFloat0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.optionalFloat0);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Converts index 2 to Single and writes optionalFloat0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalFloat0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Single v;
			checkType(l, 2, out v);
			self.optionalFloat0 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the Int32 optionalInt0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalInt0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.optionalInt0);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads an Int32 at index 2 into optionalInt0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalInt0(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.optionalInt0 = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes the RotateMode in optionalRotationMode as its integer value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalRotationMode(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.optionalRotationMode);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a RotateMode with checkEnum and stores it in optionalRotationMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalRotationMode(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.RotateMode v;
			checkEnum(l, 2, out v);
			self.optionalRotationMode = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Returns optionalScrambleMode as an integer through pushEnum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalScrambleMode(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushEnum(l, (int)self.optionalScrambleMode);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Reads a ScrambleMode from index 2 with checkEnum and assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalScrambleMode(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			DG.Tweening.ScrambleMode v;
			checkEnum(l, 2, out v);
			self.optionalScrambleMode = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Pushes optionalString after the flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_optionalString(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.optionalString);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Stores the string at index 2 in optionalString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_optionalString(IntPtr l)
	{
		try
		{
			DG.Tweening.DOTweenAnimation self = (DG.Tweening.DOTweenAnimation)checkSelf(l);
			System.String v;
			checkType(l, 2, out v);
			self.optionalString = v;
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// Wires every wrapper into Lua. The type table is fetched first, the members are added to it
	/// and the metatable is created last, so the members land in the table before
	/// createTypeMetatable runs.
	/// </summary>
	public static void reg(IntPtr l)
	{
		// Looks up the table by the full name DG.Tweening.DOTweenAnimation, so Lua code reaches
		// these members under that name.
		getTypeTable(l, "DG.Tweening.DOTweenAnimation");
		// Plain methods are added without an explicit name. TypeToDOTargetType_s is registered the
		// same way as the instance methods, although its wrapper reads no receiver.
		addMember(l, CreateTween);
		addMember(l, DOPlay);
		addMember(l, DOPlayBackwards);
		addMember(l, DOPlayForward);
		addMember(l, DOPause);
		addMember(l, DOTogglePause);
		addMember(l, DORewind);
		addMember(l, DORestart);
		addMember(l, DOComplete);
		addMember(l, DOKill);
		addMember(l, DOPlayById);
		addMember(l, DOPlayAllById);
		addMember(l, DOPauseAllById);
		addMember(l, DOPlayBackwardsById);
		addMember(l, DOPlayBackwardsAllById);
		addMember(l, DOPlayForwardById);
		addMember(l, DOPlayForwardAllById);
		addMember(l, DOPlayNext);
		addMember(l, DORewindAndPlayNext);
		addMember(l, DORewindAllById);
		addMember(l, DORestartById);
		addMember(l, DORestartAllById);
		addMember(l, GetTweens);
		addMember(l, CreateEditorPreview);
		addMember(l, TypeToDOTargetType_s);
		// Each field is registered under its own name with its getter and setter paired, so Lua
		// reading anim.targetIsSelf runs get_targetIsSelf and assigning it runs set_targetIsSelf.
		// Every pair passes true as the final argument.
		addMember(l, "targetIsSelf", get_targetIsSelf, set_targetIsSelf, true);
		addMember(l, "targetGO", get_targetGO, set_targetGO, true);
		addMember(l, "tweenTargetIsTargetGO", get_tweenTargetIsTargetGO, set_tweenTargetIsTargetGO, true);
		addMember(l, "delay", get_delay, set_delay, true);
		addMember(l, "duration", get_duration, set_duration, true);
		addMember(l, "easeType", get_easeType, set_easeType, true);
		addMember(l, "easeCurve", get_easeCurve, set_easeCurve, true);
		addMember(l, "loopType", get_loopType, set_loopType, true);
		addMember(l, "loops", get_loops, set_loops, true);
		addMember(l, "id", get_id, set_id, true);
		addMember(l, "isRelative", get_isRelative, set_isRelative, true);
		addMember(l, "isFrom", get_isFrom, set_isFrom, true);
		addMember(l, "isIndependentUpdate", get_isIndependentUpdate, set_isIndependentUpdate, true);
		addMember(l, "autoKill", get_autoKill, set_autoKill, true);
		addMember(l, "isActive", get_isActive, set_isActive, true);
		addMember(l, "isValid", get_isValid, set_isValid, true);
		addMember(l, "target", get_target, set_target, true);
		addMember(l, "animationType", get_animationType, set_animationType, true);
		addMember(l, "targetType", get_targetType, set_targetType, true);
		addMember(l, "forcedTargetType", get_forcedTargetType, set_forcedTargetType, true);
		addMember(l, "autoPlay", get_autoPlay, set_autoPlay, true);
		addMember(l, "useTargetAsV3", get_useTargetAsV3, set_useTargetAsV3, true);
		addMember(l, "endValueFloat", get_endValueFloat, set_endValueFloat, true);
		addMember(l, "endValueV3", get_endValueV3, set_endValueV3, true);
		addMember(l, "endValueV2", get_endValueV2, set_endValueV2, true);
		addMember(l, "endValueColor", get_endValueColor, set_endValueColor, true);
		addMember(l, "endValueString", get_endValueString, set_endValueString, true);
		addMember(l, "endValueRect", get_endValueRect, set_endValueRect, true);
		addMember(l, "endValueTransform", get_endValueTransform, set_endValueTransform, true);
		addMember(l, "optionalBool0", get_optionalBool0, set_optionalBool0, true);
		addMember(l, "optionalFloat0", get_optionalFloat0, set_optionalFloat0, true);
		addMember(l, "optionalInt0", get_optionalInt0, set_optionalInt0, true);
		addMember(l, "optionalRotationMode", get_optionalRotationMode, set_optionalRotationMode, true);
		addMember(l, "optionalScrambleMode", get_optionalScrambleMode, set_optionalScrambleMode, true);
		addMember(l, "optionalString", get_optionalString, set_optionalString, true);
		// Finishes registration with the constructor wrapper, the exposed type and
		// ABSAnimationComponent as the parent type. Members bound for the parent are not added
		// here, so they reach Lua only through that parent link.
		createTypeMetatable(l, constructor, typeof(DG.Tweening.DOTweenAnimation), typeof(DG.Tweening.Core.ABSAnimationComponent));
	}
}
