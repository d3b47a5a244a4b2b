/*
 * Registers TG_StageStory with a tolua LuaState so Lua can build a story, add scores, convert it
 * to and from Msg messages, and read or replace each field. Methods and the static Create check
 * their argument count and types, call the C# member and push any result. Fields go through get_
 * and set_ pairs, each reading the receiver from slot 1 and, for a setter, the value from slot 2.
 * Getters return one value and setters none, and every callback turns a caught exception into a
 * Lua error with toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds Core.Objects.TG_StageStory to Lua, so scripts can make a story to save or send.
/// </summary>
public class Core_Objects_TG_StageStoryWrap
{
	/// <summary>
	/// Every field registered here gets both a getter and a setter, so Lua can replace even the
	/// lists and the plot map, not just their contents.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Core.Objects.TG_StageStory), typeof(System.Object), null);
		L.RegFunction("New", _CreateCore_Objects_TG_StageStory);
		L.RegFunction("AddStagesScoresList", AddStagesScoresList);
		L.RegFunction("ToPbStory", ToPbStory);
		L.RegFunction("ToPbStoryRecord", ToPbStoryRecord);
		L.RegFunction("ToPb", ToPb);
		L.RegFunction("Create", Create);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Id", get_Id, set_Id);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("StoryType", get_StoryType, set_StoryType);
		L.RegVar("TextureUrl", get_TextureUrl, set_TextureUrl);
		L.RegVar("StoryIntro", get_StoryIntro, set_StoryIntro);
		L.RegVar("Author", get_Author, set_Author);
		L.RegVar("DoStageInThisStory", get_DoStageInThisStory, set_DoStageInThisStory);
		L.RegVar("IsConditionLimit", get_IsConditionLimit, set_IsConditionLimit);
		L.RegVar("IsElementLimit1", get_IsElementLimit1, set_IsElementLimit1);
		L.RegVar("IsElementLimit2", get_IsElementLimit2, set_IsElementLimit2);
		L.RegVar("ALimitTargets1", get_ALimitTargets1, set_ALimitTargets1);
		L.RegVar("ALimitTargets2", get_ALimitTargets2, set_ALimitTargets2);
		L.RegVar("IsWin", get_IsWin, set_IsWin);
		L.RegVar("StagesScoresList", get_StagesScoresList, set_StagesScoresList);
		L.RegVar("PlotDatas", get_PlotDatas, set_PlotDatas);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCore_Objects_TG_StageStory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an argument-free New is accepted; any argument leads to the luaL_throw below.
			if (count == 0)
			{
				Core.Objects.TG_StageStory obj = new Core.Objects.TG_StageStory();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Objects.TG_StageStory.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStagesScoresList(IntPtr L)
	{
		try
		{
			// Takes two slots: the story and the score, cast to int so 87.6 is stored as 87. The
			// score is appended to whichever list StagesScoresList holds at that moment.
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_StageStory));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddStagesScoresList(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPbStory(IntPtr L)
	{
		try
		{
			// ToPbStory converts its argument, not its receiver, so Lua passes two stories, as in
			// a:ToPbStory(b), and the message is built from b alone.
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_StageStory));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			Msg.PbTGStory o = obj.ToPbStory(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPbStoryRecord(IntPtr L)
	{
		try
		{
			// Only the receiver is needed; the result carries its id, win flag and scores.
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_StageStory));
			Msg.PbStoryRecord o = obj.ToPbStoryRecord();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPb(IntPtr L)
	{
		try
		{
			// Builds the full PbStoryData from the receiver: story, plots and record together.
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_StageStory));
			Msg.PbStoryData o = obj.ToPb();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Create is static, so slot 1 is the PbStoryData itself and no story receiver is
			// passed.
			ToLua.CheckArgsCount(L, 1);
			Msg.PbStoryData arg0 = (Msg.PbStoryData)ToLua.CheckObject(L, 1, typeof(Msg.PbStoryData));
			Core.Objects.TG_StageStory o = Core.Objects.TG_StageStory.Create(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		// o sits outside the try so the catch can report "attempt to index Id on a nil value" when
		// the receiver slot holds nil. Otherwise it reports the exception's own message, for
		// example when a receiver of another type fails the cast.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			string ret = obj.Id;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// StoryType goes out as a Lua integer, the same number set_StoryType reads back and
			// truncates.
			int ret = obj.StoryType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			string ret = obj.TextureUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoryIntro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			string ret = obj.StoryIntro;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryIntro on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Author(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Author goes to Lua as the PbPlayer object, so edits made to it from Lua reach the
			// story's author.
			Msg.PbPlayer ret = obj.Author;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoStageInThisStory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The stage list is pushed as the object itself. Stages added from Lua join the story
			// and count toward StageCount in the next ToPbStory.
			System.Collections.Generic.List<Core.Objects.TG_Stage> ret = obj.DoStageInThisStory;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DoStageInThisStory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsConditionLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Pushed as a Lua boolean, so scripts see true or false.
			bool ret = obj.IsConditionLimit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsConditionLimit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsElementLimit1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			bool ret = obj.IsElementLimit1;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsElementLimit2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			bool ret = obj.IsElementLimit2;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALimitTargets1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The first limit list is handed over by reference, like the second. ToPbStory
			// converts each entry with its ToPb.
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.ALimitTargets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALimitTargets2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.ALimitTargets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsWin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// IsWin holds whatever Create read from the record or a later setter wrote; with no
			// record it is false.
			bool ret = obj.IsWin;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsWin on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StagesScoresList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Scores come back as the live list, so values appended later through
			// AddStagesScoresList are visible through it.
			System.Collections.Generic.List<int> ret = obj.StagesScoresList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StagesScoresList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlotDatas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The plot map, keyed by stage id, is pushed by reference. ToPb reads it afresh on
			// each call, so changes made from Lua appear in the next message.
			System.Collections.Generic.Dictionary<int, Core.Objects.StoryPlotDatas> ret = obj.PlotDatas;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PlotDatas on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// ToPbStoryRecord copies this id into the record, so changing it also changes which
			// story the record names.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Id = arg0;
			return 0;
		}
		catch (Exception e)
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch (Exception e)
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The Lua number is cast to int, so 2.9 stores 2. No range check is made on the story
			// type.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StoryType = arg0;
			return 0;
		}
		catch (Exception e)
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
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Stored as given and sent unchanged by ToPbStory.
			string arg0 = ToLua.CheckString(L, 2);
			obj.TextureUrl = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StoryIntro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The intro is stored as given; ToPbStory sends it as StoryIntro.
			string arg0 = ToLua.CheckString(L, 2);
			obj.StoryIntro = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryIntro on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Author(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Replaces the author with the PbPlayer from slot 2, which ToPbStory later puts into
			// the message as it stands.
			Msg.PbPlayer arg0 = (Msg.PbPlayer)ToLua.CheckObject(L, 2, typeof(Msg.PbPlayer));
			obj.Author = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DoStageInThisStory(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Replaces the whole stage list, so the old list's stages leave this story. The new
			// list's count becomes StageCount in the next ToPbStory.
			System.Collections.Generic.List<Core.Objects.TG_Stage> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Stage>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Stage>));
			obj.DoStageInThisStory = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DoStageInThisStory on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsConditionLimit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// The three limit flags are written independently. Setting one does not touch the
			// target lists, which ToPbStory sends whatever the flags say.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsConditionLimit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsConditionLimit on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsElementLimit1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsElementLimit1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsElementLimit2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsElementLimit2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ALimitTargets1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Swaps in a new first target list; this story no longer refers to the old one.
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ALimitTargets1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets1 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ALimitTargets2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Works like the first list, but for ALimitTargets2, which ToPbStory sends separately.
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ALimitTargets2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets2 on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsWin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Sets the win flag that ToPbStoryRecord sends; it is independent of the scores list.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsWin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsWin on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StagesScoresList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Replaces the scores list outright, so later AddStagesScoresList calls append to this
			// new list, not the old one.
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.StagesScoresList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StagesScoresList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlotDatas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_StageStory obj = (Core.Objects.TG_StageStory)o;
			// Replaces the plot map, so ToPb then sends exactly the new map's entries under their
			// stage-id keys.
			System.Collections.Generic.Dictionary<int, Core.Objects.StoryPlotDatas> arg0 = (System.Collections.Generic.Dictionary<int, Core.Objects.StoryPlotDatas>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, Core.Objects.StoryPlotDatas>));
			obj.PlotDatas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PlotDatas on a nil value" : e.Message);
		}
	}
}
