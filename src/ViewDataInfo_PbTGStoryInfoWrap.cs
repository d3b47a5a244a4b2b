/*
 * Exposes ViewDataInfo.PbTGStoryInfo to Lua through ToLua. Register opens a class entry, binds a
 * constructor, a tostring handler and one getter/setter pair for each of nine fields, then closes
 * the entry. Each callback reads its target object from Lua stack slot 1, and setters read the new
 * value from slot 2. Getters push one value and return 1, while setters push nothing and return 0.
 * Every callback catches exceptions and hands them to toluaL_exception, substituting a nil-index
 * message when the target object is still null.
 */
using System;
using LuaInterface;

public class ViewDataInfo_PbTGStoryInfoWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls sit between BeginClass and EndClass so that they attach to
	/// this class's entry, whose base type is given as System.Object.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ViewDataInfo.PbTGStoryInfo), typeof(System.Object));
		// New maps to the constructor callback, and __tostring reuses ToLua's shared op_ToString.
		L.RegFunction("New", _CreateViewDataInfo_PbTGStoryInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar binds a field name to its getter and setter; the string is the name that Lua
		// code indexes.
		L.RegVar("Id", get_Id, set_Id);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("StoryType", get_StoryType, set_StoryType);
		L.RegVar("TextureUrl", get_TextureUrl, set_TextureUrl);
		L.RegVar("SubmitTick", get_SubmitTick, set_SubmitTick);
		L.RegVar("Author", get_Author, set_Author);
		L.RegVar("StoryIntro", get_StoryIntro, set_StoryIntro);
		L.RegVar("Praise", get_Praise, set_Praise);
		L.RegVar("Negative", get_Negative, set_Negative);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateViewDataInfo_PbTGStoryInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is the argument
			// count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ViewDataInfo.PbTGStoryInfo obj = new ViewDataInfo.PbTGStoryInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViewDataInfo.PbTGStoryInfo.New");
			}
		}
		catch(Exception e)
		{
			// Turns a managed exception into a Lua error through ToLua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds a non-null value of the wrong type, the cast fails and the catch
			// reports the exception's own message.
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string ret = obj.Id;
			// Leaves exactly one value on the stack, matching the return value of 1.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// With nil in slot 1, o stays null, the cast passes, obj.Id throws
			// NullReferenceException, and the catch reports "attempt to index Id on a nil value".
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoryType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			int ret = obj.StoryType;
			// Int fields are pushed with lua_pushinteger.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextureUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string ret = obj.TextureUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubmitTick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			long ret = obj.SubmitTick;
			// tolua_pushint64 carries the full 64-bit value, which a Lua double could not hold
			// exactly above two to the fifty-third.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SubmitTick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Author(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			ViewDataInfo.PbPlayer ret = obj.Author;
			// Author is a reference object, so it is pushed with PushObject rather than as a
			// primitive.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoryIntro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string ret = obj.StoryIntro;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryIntro on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Praise(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			int ret = obj.Praise;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Praise on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Negative(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			int ret = obj.Negative;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Negative on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// CheckString validates that slot 2 holds a string before the field is written.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Id = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Id on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StoryType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// luaL_checknumber yields a double, and the int cast truncates toward zero, so 3.9
			// becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StoryType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TextureUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.TextureUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SubmitTick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// tolua_checkint64 reads a 64-bit value, so ticks beyond double precision keep every
			// digit.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.SubmitTick = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SubmitTick on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Author(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// CheckObject requires slot 2 to be a ViewDataInfo.PbPlayer before the cast and
			// assignment.
			ViewDataInfo.PbPlayer arg0 = (ViewDataInfo.PbPlayer)ToLua.CheckObject(L, 2, typeof(ViewDataInfo.PbPlayer));
			obj.Author = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StoryIntro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.StoryIntro = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryIntro on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Praise(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// Same truncating int cast as StoryType: a Lua value of 7.8 stores 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Praise = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Praise on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Negative(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			ViewDataInfo.PbTGStoryInfo obj = (ViewDataInfo.PbTGStoryInfo)o;
			// Same truncating int cast as Praise and StoryType.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Negative = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Negative on a nil value" : e.Message);
		}
	}
}
