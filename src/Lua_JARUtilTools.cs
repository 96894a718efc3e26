/*
 * Lua binding for JARUtilTools on SLua. The constructor wrapper creates an instance with no
 * arguments. The other six forward clipboard, dialog, photo and sharing requests, reading
 * arguments from consecutive slots after self in the order the C# method takes them. reg names the
 * type table after the class's full name and passes the constructor to createTypeMetatable, so
 * scripts can build the object themselves.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Exposes JARUtilTools to Lua (UtilTools.jarTools). Instance methods read the object from slot 1, so scripts call them with
/// a colon; each pushes true first, then any result.
/// </summary>
public class Lua_JARUtilTools : LuaObject
{
	/// <summary>
	/// Reads nothing from the stack and returns two values, the flag and the new JARUtilTools.
	/// </summary>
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

	/// <summary>
	/// The clipboard text is the second return value, after the flag.
	/// </summary>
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

	/// <summary>
	/// Six arguments fill slots 2 to 7 as string, bool, bool, int, int, string. A mismatch in any
	/// slot stops the wrapper before PickPhoto is reached, since every read happens first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int PickPhoto(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string callbackGoName;
			checkType(l, 2, out callbackGoName);
			bool fromCamera;
			checkType(l, 3, out fromCamera);
			bool allowsEditing;
			checkType(l, 4, out allowsEditing);
			int width;
			checkType(l, 5, out width);
			int height;
			checkType(l, 6, out height);
			string savePhotoName;
			checkType(l, 7, out savePhotoName);
			self.PickPhoto(callbackGoName, fromCamera, allowsEditing, width, height, savePhotoName);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	/// <summary>
	/// url, title and description come from slots 2 to 4 as strings, and the moments flag comes
	/// from slot 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareWebPage(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string url;
			checkType(l, 2, out url);
			string title;
			checkType(l, 3, out title);
			string description;
			checkType(l, 4, out description);
			bool moments;
			checkType(l, 5, out moments);
			self.ShareWebPage(url, title, description, moments);
			pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ShareImage(IntPtr l)
	{
		try
		{
			JARUtilTools self = (JARUtilTools)checkSelf(l);
			string filePath;
			checkType(l, 2, out filePath);
			bool moments;
			checkType(l, 3, out moments);
			self.ShareImage(filePath, moments);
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
		// The table name comes from typeof(JARUtilTools).FullName, so it follows the C# type name,
		// including any namespace, rather than a fixed string.
		getTypeTable(l, typeof(JARUtilTools).FullName);
		addMember(l, CopyTextToClipboard);
		addMember(l, GetTextFromClipboard);
		addMember(l, ShowMessageDialog);
		addMember(l, PickPhoto);
		addMember(l, ShareWebPage);
		addMember(l, ShareImage);
		createTypeMetatable(l, constructor, typeof(JARUtilTools));
	}
}
