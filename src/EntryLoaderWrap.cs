/*
 * Exposes twelve lookups on an EntryLoader instance to Lua. Each is a native callback that reads
 * the Lua stack, calls the instance and pushes the result back. Every callback expects colon-call
 * syntax, so the instance sits at stack index 1 and a numeric key at index 2. Ten of them return
 * one ElementConfigEntry and two return an array of them. Register is called from LuaBinder.Bind,
 * and any exception thrown inside a callback is turned into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds the element lookups of EntryLoader to Lua; LuaHelper.GetEntryLoader gives the instance.
/// </summary>
public class EntryLoaderWrap
{
	/// <summary>
	/// Adds the class table for EntryLoader to the module that LuaBinder.Bind has open when it
	/// calls this, which is the global one.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Manager as the base type lets Lua reach Manager's registered members through an
		// EntryLoader object; every RegFunction call up to EndClass lands in this class's table.
		L.BeginClass(typeof(EntryLoader), typeof(Manager), null);
		L.RegFunction("GetElementConfigEntry", GetElementConfigEntry);
		L.RegFunction("GetElementConfigEntryByLayerId", GetElementConfigEntryByLayerId);
		L.RegFunction("GetElementConfigEntryByType", GetElementConfigEntryByType);
		L.RegFunction("GetIceElementConfigEntry", GetIceElementConfigEntry);
		L.RegFunction("GetMeshElementConfigEntry", GetMeshElementConfigEntry);
		L.RegFunction("GetCloudElementConfigEntry", GetCloudElementConfigEntry);
		L.RegFunction("GetHandrailElementConfigEntry", GetHandrailElementConfigEntry);
		L.RegFunction("GetVenonatElementConfigEntry", GetVenonatElementConfigEntry);
		L.RegFunction("GetCaterpillarElementConfigEntry", GetCaterpillarElementConfigEntry);
		L.RegFunction("GetObstacleElementConfigEntry", GetObstacleElementConfigEntry);
		L.RegFunction("GetElementListByEditType", GetElementListByEditType);
		L.RegFunction("GetElementListByEditTypeForSetMotif", GetElementListByEditTypeForSetMotif);
		// Lets Lua's tostring show the object's C# ToString text instead of a bare userdata.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback from native code, which ahead-of-time platforms such as
	/// IL2CPP need so they can build a native entry point for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementConfigEntry(IntPtr L)
	{
		try
		{
			// Exactly two arguments, the EntryLoader and the key; a dot call such as
			// loader.GetElementConfigEntry(5) passes one and raises a Lua error here.
			ToLua.CheckArgsCount(L, 2);
			// Raises a Lua error if index 1 is not an EntryLoader, so the cast never meets a wrong
			// type.
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			// luaL_checknumber raises a Lua error for a non-number; the cast then truncates toward
			// zero, so 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			// Tells Lua that one result was left on the stack.
			return 1;
		}
		catch (Exception e)
		{
			// Turns the exception into a Lua error raised in the calling script, instead of
			// letting it propagate through the native Lua call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementConfigEntryByLayerId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same argument checks as GetElementConfigEntry; only the lookup made on the instance
			// differs.
			EntryLoader.ElementConfigEntry o = obj.GetElementConfigEntryByLayerId(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementConfigEntryByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetElementConfigEntryByType(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIceElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetIceElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMeshElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The key goes through the same truncation as in the other lookups, so 7.5 from Lua
			// asks for entry 7.
			EntryLoader.ElementConfigEntry o = obj.GetMeshElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCloudElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetCloudElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHandrailElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetHandrailElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVenonatElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetVenonatElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCaterpillarElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The entry is pushed to Lua as a userdata that points at the C# object.
			EntryLoader.ElementConfigEntry o = obj.GetCaterpillarElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObstacleElementConfigEntry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry o = obj.GetObstacleElementConfigEntry(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementListByEditType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// This lookup gives back an array rather than a single entry.
			EntryLoader.ElementConfigEntry[] o = obj.GetElementListByEditType(arg0);
			// Pushed with the Push overload for arrays instead of PushObject, so Lua receives the
			// array object.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementListByEditTypeForSetMotif(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EntryLoader obj = (EntryLoader)ToLua.CheckObject(L, 1, typeof(EntryLoader));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntryLoader.ElementConfigEntry[] o = obj.GetElementListByEditTypeForSetMotif(arg0);
			// Same array handling as GetElementListByEditType, for the set-motif variant of the
			// lookup.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// A failure here also becomes a Lua error, like in the single-entry lookups.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
