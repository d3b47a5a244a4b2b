/*
 * Exposes EntryLoader.ElementConfigEntry to Lua scripts through the ToLua binding layer. Register
 * declares the class with EntryLoader.BaeConfig as its base and attaches several members: a
 * zero-argument New constructor, a __tostring metamethod, and a getter and setter pair for each
 * field. Each accessor is a Lua C function. It reads the entry from stack slot 1, moves one field
 * between that entry and the Lua stack, and turns any C# exception into a Lua error. Register has
 * to run against a state before scripts can use any of these names.
 */
using LuaInterface;

public class EntryLoader_ElementConfigEntryWrap
{
	/// <summary>
	/// Registration runs in a fixed order. BeginClass opens the class, the RegFunction and RegVar
	/// calls between it and EndClass attach members to it, and EndClass closes it. Each RegVar
	/// pairs a Lua-visible field name with the static getter and setter below, so renaming a field
	/// means changing the string, both methods and the entry type together.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type argument registers ElementConfigEntry with EntryLoader.BaeConfig as its
		// base type in the Lua binding.
		L.BeginClass(typeof(EntryLoader.ElementConfigEntry), typeof(EntryLoader.BaeConfig));
		// Lua code builds entries through New, which is routed to
		// _CreateEntryLoader_ElementConfigEntry and accepts no arguments.
		L.RegFunction("New", _CreateEntryLoader_ElementConfigEntry);
		// Calling Lua's tostring on an entry goes through ToLua.op_ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// From here on, each RegVar maps one field to a get_ and set_ method. Reading entry.id in
		// Lua calls get_id, and assigning entry.id = 5 calls set_id.
		L.RegVar("id", get_id, set_id);
		L.RegVar("name", get_name, set_name);
		L.RegVar("edittype", get_edittype, set_edittype);
		L.RegVar("layer", get_layer, set_layer);
		L.RegVar("layerid", get_layerid, set_layerid);
		L.RegVar("layer1", get_layer1, set_layer1);
		L.RegVar("layer2", get_layer2, set_layer2);
		L.RegVar("layer3", get_layer3, set_layer3);
		L.RegVar("image", get_image, set_image);
		L.RegVar("imagename", get_imagename, set_imagename);
		L.RegVar("target", get_target, set_target);
		L.RegVar("children", get_children, set_children);
		L.RegVar("childrenCount", get_childrenCount, set_childrenCount);
		L.RegVar("fatherElement", get_fatherElement, set_fatherElement);
		L.RegVar("checkType", get_checkType, set_checkType);
		L.RegVar("specialCheckpoint", get_specialCheckpoint, set_specialCheckpoint);
		L.RegVar("isSetMotif", get_isSetMotif, set_isSetMotif);
		L.RegVar("isSetLimitElement", get_isSetLimitElement, set_isSetLimitElement);
		L.RegVar("isSetTarget", get_isSetTarget, set_isSetTarget);
		L.RegVar("portalColor", get_portalColor, set_portalColor);
		L.RegVar("setDrop", get_setDrop, set_setDrop);
		L.RegVar("availableMode", get_availableMode, set_availableMode);
		L.RegVar("nextId", get_nextId, set_nextId);
		L.RegVar("itemType", get_itemType, set_itemType);
		L.RegVar("effectType", get_effectType, set_effectType);
		L.RegVar("color", get_color, set_color);
		L.RegVar("extendType", get_extendType, set_extendType);
		L.RegVar("extendParam", get_extendParam, set_extendParam);
		L.RegVar("editorVisible", get_editorVisible, set_editorVisible);
		// Closes the class opened by BeginClass, so every member must be registered above this
		// call.
		L.EndClass();
	}

	/// <summary>
	/// This is the constructor behind Lua's New, and it accepts only a call with an empty stack.
	/// For example, ElementConfigEntry.New() sees a count of 0, builds an entry with the
	/// parameterless constructor and pushes it. New(1) sees a count of 1 and is rejected with an
	/// error naming the constructor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateEntryLoader_ElementConfigEntry(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which at entry is the number
			// of arguments Lua passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				EntryLoader.ElementConfigEntry obj = new EntryLoader.ElementConfigEntry();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one value, the new entry, is the call's
				// result.
				return 1;
			}
			else
			{
				// Any nonzero argument count lands here. The message names the Lua-side method so
				// the failing script call can be found.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EntryLoader.ElementConfigEntry.New");
			}
		}
		catch(System.Exception e)
		{
			// An exception thrown while constructing or pushing is converted by toluaL_exception,
			// so the failure reaches the Lua caller as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This getter for id is the model for every get_ method below. Slot 1 holds the entry, the
	/// self in entry.id. The field is read and pushed as one Lua value, and 1 is returned as the
	/// result count. Nothing here looks at slot 2 or beyond.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can tell a missing entry apart from other
		// failures.
		object obj = null;

		try
		{
			// ToObject reads slot 1. When it yields null, the catch below switches to the
			// nil-index message.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// The cast throws InvalidCastException when slot 1 holds an object of another type. A
			// null passes the cast and fails on the field read below with a
			// NullReferenceException.
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.id;
			// lua_pushinteger places the C# int on the stack as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The catch chooses the error text. When obj is null, for example because the entry is
			// nil, the script sees "attempt to index id on a nil value". For any other object it
			// sees the exception's own message, such as the cast failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Works like get_id, but name is a string and is pushed with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string ret = o.name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field edittype from slot 1's entry and pushes it as a Lua integer. The nil
	/// message names edittype.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_edittype(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.edittype;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index edittype on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field layer and pushes it as a Lua integer, following the get_id pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.layer;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field layerid and pushes it as a Lua integer, following the get_id pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layerid(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.layerid;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layerid on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field layer1 and pushes it as a Lua integer, following the get_id pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer1(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.layer1;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer1 on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field layer2 and pushes it as a Lua integer, following the get_id pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer2(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.layer2;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer2 on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field layer3 and pushes it as a Lua integer, following the get_id pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer3(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.layer3;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer3 on a nil value");
		}
	}

	/// <summary>
	/// image is a string array, so it goes through the general ToLua.Push overload rather than a
	/// single lua_push call.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_image(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string[] ret = o.image;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index image on a nil value");
		}
	}

	/// <summary>
	/// Reads the string field imagename and pushes it with lua_pushstring. It is independent of the
	/// image array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_imagename(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string ret = o.imagename;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index imagename on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field target and pushes it as a Lua integer. The nil message names target.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_target(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.target;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index target on a nil value");
		}
	}

	/// <summary>
	/// Pushes the children int array through ToLua.Push. Its length is not compared with
	/// childrenCount here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_children(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] ret = o.children;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index children on a nil value");
		}
	}

	/// <summary>
	/// Reads childrenCount as a plain int, without consulting the children array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_childrenCount(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.childrenCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index childrenCount on a nil value");
		}
	}

	/// <summary>
	/// Pushes the fatherElement int array through ToLua.Push, following the get_id flow.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fatherElement(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] ret = o.fatherElement;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index fatherElement on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field checkType and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_checkType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.checkType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index checkType on a nil value");
		}
	}

	/// <summary>
	/// Pushes the specialCheckpoint int array through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_specialCheckpoint(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] ret = o.specialCheckpoint;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index specialCheckpoint on a nil value");
		}
	}

	/// <summary>
	/// isSetMotif is an int, not a bool, so Lua receives a number. In Lua, 0 is truthy, so a script
	/// must compare the value, for example with == 1, rather than test it directly.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSetMotif(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.isSetMotif;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetMotif on a nil value");
		}
	}

	/// <summary>
	/// isSetLimitElement is pushed as an integer. As with isSetMotif, a stored 0 still counts as
	/// true in a bare Lua if.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSetLimitElement(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.isSetLimitElement;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetLimitElement on a nil value");
		}
	}

	/// <summary>
	/// isSetTarget is pushed as an integer, with the same Lua truthiness caveat as the other isSet
	/// fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSetTarget(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.isSetTarget;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetTarget on a nil value");
		}
	}

	/// <summary>
	/// portalColor is a string field pushed with lua_pushstring, unlike the int color field further
	/// down.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_portalColor(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string ret = o.portalColor;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index portalColor on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field setDrop and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_setDrop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.setDrop;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index setDrop on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field availableMode and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_availableMode(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.availableMode;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index availableMode on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field nextId and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_nextId(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.nextId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index nextId on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field itemType and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_itemType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.itemType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index itemType on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field effectType and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_effectType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.effectType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index effectType on a nil value");
		}
	}

	/// <summary>
	/// color is an int here, pushed with lua_pushinteger, while portalColor is a string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.color;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index color on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field extendType and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_extendType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.extendType;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index extendType on a nil value");
		}
	}

	/// <summary>
	/// Reads the int field extendParam and pushes it as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_extendParam(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.extendParam;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index extendParam on a nil value");
		}
	}

	/// <summary>
	/// editorVisible is an int, so in a bare Lua test a stored 0 still counts as true.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_editorVisible(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int ret = o.editorVisible;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index editorVisible on a nil value");
		}
	}

	/// <summary>
	/// This setter for id is the model for every set_ method below. Lua calls it for entry.id = v,
	/// with the entry in slot 1 and v in slot 2. It writes the field and returns 0 because an
	/// assignment produces no Lua values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object obj = null;

		try
		{
			// As in the getters, slot 1 is the entry, and a null here leads to the nil-index
			// message in the catch.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			// luaL_checknumber rejects a non-number in slot 2 before the field is touched. The
			// cast to int then drops any fraction toward zero, so entry.id = 3.9 stores 3 and
			// entry.id = -3.9 stores -3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Only this one field changes. No other field on the entry is recomputed from it.
			o.id = arg0;
			// Returns 0 because the setter leaves no results on the stack.
			return 0;
		}
		catch(System.Exception e)
		{
			// Uses the same message rule as the getters: the nil text when the entry is missing,
			// otherwise the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Reads slot 2 with ToLua.CheckString and stores the string in name unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_name(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.name = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// Takes a number from slot 2, truncates it to int as set_id does, and stores it in edittype.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_edittype(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.edittype = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index edittype on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in layer. Other layer fields are left alone.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.layer = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in layerid.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layerid(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.layerid = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layerid on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in layer1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer1(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.layer1 = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer1 on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in layer2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer2(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.layer2 = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer2 on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in layer3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer3(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.layer3 = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index layer3 on a nil value");
		}
	}

	/// <summary>
	/// ToLua.CheckStringArray converts slot 2, and the resulting array replaces the image field as
	/// a whole rather than element by element.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_image(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 2);
			o.image = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index image on a nil value");
		}
	}

	/// <summary>
	/// Reads slot 2 with ToLua.CheckString and stores it in imagename. The image array is not
	/// touched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_imagename(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.imagename = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index imagename on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in target. The isSetTarget field is not changed by this.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_target(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.target = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index target on a nil value");
		}
	}

	/// <summary>
	/// CheckNumberArray&lt;int&gt; converts slot 2 into the new children array. childrenCount is
	/// left as it was, so a script that relies on both must set both.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_children(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			o.children = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index children on a nil value");
		}
	}

	/// <summary>
	/// Stores the truncated number in childrenCount only. The children array is not resized or
	/// checked against it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_childrenCount(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.childrenCount = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index childrenCount on a nil value");
		}
	}

	/// <summary>
	/// CheckNumberArray&lt;int&gt; converts slot 2, and the result replaces the fatherElement
	/// array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fatherElement(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			o.fatherElement = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index fatherElement on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in checkType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_checkType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.checkType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index checkType on a nil value");
		}
	}

	/// <summary>
	/// CheckNumberArray&lt;int&gt; converts slot 2, and the result replaces the specialCheckpoint
	/// array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_specialCheckpoint(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			o.specialCheckpoint = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index specialCheckpoint on a nil value");
		}
	}

	/// <summary>
	/// Any number is accepted for isSetMotif, not just 0 or 1. For example, 2.5 is truncated and
	/// stored as 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSetMotif(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.isSetMotif = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetMotif on a nil value");
		}
	}

	/// <summary>
	/// isSetLimitElement accepts any number, truncated to int, with no restriction to 0 or 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSetLimitElement(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.isSetLimitElement = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetLimitElement on a nil value");
		}
	}

	/// <summary>
	/// isSetTarget accepts any number, truncated to int. Setting it does not change target.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSetTarget(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.isSetTarget = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index isSetTarget on a nil value");
		}
	}

	/// <summary>
	/// Reads slot 2 with ToLua.CheckString and stores it in portalColor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_portalColor(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			o.portalColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index portalColor on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in setDrop.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_setDrop(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.setDrop = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index setDrop on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in availableMode.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_availableMode(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.availableMode = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index availableMode on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in nextId. No check is made that it matches another entry's
	/// id.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_nextId(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.nextId = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index nextId on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in itemType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_itemType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.itemType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index itemType on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in effectType.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_effectType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.effectType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index effectType on a nil value");
		}
	}

	/// <summary>
	/// color takes a number, truncated to int. It does not accept the string form that portalColor
	/// uses.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.color = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index color on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in extendType. extendParam is set separately.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_extendType(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.extendType = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index extendType on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in extendParam.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_extendParam(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.extendParam = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index extendParam on a nil value");
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to int, in editorVisible. Any number is allowed, not only 0 or 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_editorVisible(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EntryLoader.ElementConfigEntry o = (EntryLoader.ElementConfigEntry)obj;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			o.editorVisible = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index editorVisible on a nil value");
		}
	}

}
