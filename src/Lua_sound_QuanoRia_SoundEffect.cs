using System;
using LuaInterface;
using SLua;
using UnityEngine;

/// <summary>
/// Exposes sound.QuanoRia_SoundEffect to Lua (UtilTools.curSoundEffect). Instance methods read the player from slot 1, so
/// scripts call them with a colon; each pushes true first, then any result.
/// </summary>
public class Lua_sound_QuanoRia_SoundEffect : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayBgm(IntPtr l)
	{
		try
		{
			sound.QuanoRia_SoundEffect self = (sound.QuanoRia_SoundEffect)checkSelf(l);
			AudioClip clip;
			checkType(l, 2, out clip);
			self.PlayBgm(clip);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StopBgm(IntPtr l)
	{
		try
		{
			sound.QuanoRia_SoundEffect self = (sound.QuanoRia_SoundEffect)checkSelf(l);
			self.StopBgm();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PlayEffect(IntPtr l)
	{
		try
		{
			// Seven arguments after self, and an eighth (the number of rounds of a looping effect) that may be left off.
			int argc = LuaDLL.lua_gettop(l);
			sound.QuanoRia_SoundEffect self = (sound.QuanoRia_SoundEffect)checkSelf(l);
			AudioClip clip;
			checkType(l, 2, out clip);
			float volume;
			checkType(l, 3, out volume);
			bool loop;
			checkType(l, 4, out loop);
			float delay;
			checkType(l, 5, out delay);
			GameObject followTarget;
			checkType(l, 6, out followTarget);
			int speed;
			checkType(l, 7, out speed);
			float fadeOutTime;
			checkType(l, 8, out fadeOutTime);
			int loops = 0;
			if (argc >= 9)
				checkType(l, 9, out loops);
			AudioSource ret = self.PlayEffect(clip, volume, loop, delay, followTarget, speed, fadeOutTime, loops);
			pushValue(l, true);
			pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StopAllEffects(IntPtr l)
	{
		try
		{
			sound.QuanoRia_SoundEffect self = (sound.QuanoRia_SoundEffect)checkSelf(l);
			self.StopAllEffects();
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_BgmSource(IntPtr l)
	{
		try
		{
			sound.QuanoRia_SoundEffect self = (sound.QuanoRia_SoundEffect)checkSelf(l);
			pushValue(l, true);
			pushValue(l, self.BgmSource);
			return 2;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, typeof(sound.QuanoRia_SoundEffect).FullName);
		addMember(l, PlayBgm);
		addMember(l, StopBgm);
		addMember(l, PlayEffect);
		addMember(l, StopAllEffects);
		addMember(l, "BgmSource", get_BgmSource, null, true);
		// MonoBehaviour is the Lua base type, so inherited members resolve through its binding.
		createTypeMetatable(l, null, typeof(sound.QuanoRia_SoundEffect), typeof(MonoBehaviour));
	}
}
