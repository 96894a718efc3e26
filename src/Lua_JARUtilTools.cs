using System;
using LuaInterface;
using SLua;

/// <summary>
/// Exposes JARUtilTools to Lua (UtilTools.jarTools). Instance methods read the object from slot 1, so scripts call them with
/// a colon; each pushes true first, then any result.
/// </summary>
public class Lua_JARUtilTools : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			JARUtilTools o = new JARUtilTools();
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
	public static int CopyTextToClipboard(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string text;
			checkType(l, 2, out text);
			self.CopyTextToClipboard(text);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetTextFromClipboard(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string ret = self.GetTextFromClipboard();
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
	public static int ShowMessageDialog(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string title;
			checkType(l, 2, out title);
			string message;
			checkType(l, 3, out message);
			self.ShowMessageDialog(title, message);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, typeof(JARUtilTools).FullName);
		addMember(l, CopyTextToClipboard);
		addMember(l, GetTextFromClipboard);
		addMember(l, ShowMessageDialog);
		createTypeMetatable(l, constructor, typeof(JARUtilTools));
	}
}
