/// <summary>
/// Exposes a LuaFramework.ResourceManager instance to Lua scripts through tolua. It registers a
/// class table whose entries are static callbacks, plus an equality metamethod, a readable and
/// writable baseFont property, and a constructor for CompleteLoadingBundle delegates. Each callback
/// checks the argument count, takes the manager from stack slot 1 and converts the remaining slots
/// to C# values. It then calls the matching manager method and pushes any result back. Lua
/// functions passed where a delegate is expected are wrapped through DelegateFactory. Exceptions
/// are turned into Lua errors by toluaL_exception instead of unwinding into native code.
/// </summary>
public class LuaFramework_ResourceManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class for ResourceManager by binding each Lua-visible name to one of the
	/// static callbacks below. It must run on a LuaState before any script uses these names. Each
	/// RegFunction or RegVar call has to sit between BeginClass and EndClass so that it lands in
	/// this class's table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Manager is given as the base type, so lookups that miss on this table can fall through
		// to whatever is registered for Manager.
		L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(Manager), null);
		L.RegFunction("InitCacheableUI", new LuaInterface.LuaCSFunction(InitCacheableUI));
		L.RegFunction("initBundle", new LuaInterface.LuaCSFunction(initBundle));
		L.RegFunction("FixBrokenWord", new LuaInterface.LuaCSFunction(FixBrokenWord));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("LoadEffectBundle", new LuaInterface.LuaCSFunction(LoadEffectBundle));
		L.RegFunction("SyncLoadUITexTureRes", new LuaInterface.LuaCSFunction(SyncLoadUITexTureRes));
		L.RegFunction("SyncLoadUIRes", new LuaInterface.LuaCSFunction(SyncLoadUIRes));
		L.RegFunction("DebugLoadUIRes", new LuaInterface.LuaCSFunction(DebugLoadUIRes));
		L.RegFunction("GetAtlasByType", new LuaInterface.LuaCSFunction(GetAtlasByType));
		L.RegFunction("RemoveExternalAtlasTexData", new LuaInterface.LuaCSFunction(RemoveExternalAtlasTexData));
		L.RegFunction("CheckDynamicAtlasContainTex", new LuaInterface.LuaCSFunction(CheckDynamicAtlasContainTex));
		L.RegFunction("CheckDynamicAtlasContainTex1", new LuaInterface.LuaCSFunction(CheckDynamicAtlasContainTex1));
		L.RegFunction("UpdateBattleAtlas", new LuaInterface.LuaCSFunction(UpdateBattleAtlas));
		L.RegFunction("UpdateAtlasProgress", new LuaInterface.LuaCSFunction(UpdateAtlasProgress));
		L.RegFunction("GetAtlasByName", new LuaInterface.LuaCSFunction(GetAtlasByName));
		L.RegFunction("GetStoryFilePath", new LuaInterface.LuaCSFunction(GetStoryFilePath));
		L.RegFunction("SaveStoryToBinary", new LuaInterface.LuaCSFunction(SaveStoryToBinary));
		L.RegFunction("ReadStoryDataFromBinary", new LuaInterface.LuaCSFunction(ReadStoryDataFromBinary));
		L.RegFunction("GetAllStorysName", new LuaInterface.LuaCSFunction(GetAllStorysName));
		L.RegFunction("SaveStageToBinary", new LuaInterface.LuaCSFunction(SaveStageToBinary));
		L.RegFunction("ReadStageFromBinary", new LuaInterface.LuaCSFunction(ReadStageFromBinary));
		L.RegFunction("ReadLocalStageList", new LuaInterface.LuaCSFunction(ReadLocalStageList));
		L.RegFunction("LoadLocalStage", new LuaInterface.LuaCSFunction(LoadLocalStage));
		L.RegFunction("LoadTexture", new LuaInterface.LuaCSFunction(LoadTexture));
		L.RegFunction("LoadLocalTexture", new LuaInterface.LuaCSFunction(LoadLocalTexture));
		L.RegFunction("LoadLocalAvaterTexture", new LuaInterface.LuaCSFunction(LoadLocalAvaterTexture));
		L.RegFunction("SaveAudioFile", new LuaInterface.LuaCSFunction(SaveAudioFile));
		L.RegFunction("ClearStageAudioPath", new LuaInterface.LuaCSFunction(ClearStageAudioPath));
		L.RegFunction("AddStageAudioPath", new LuaInterface.LuaCSFunction(AddStageAudioPath));
		L.RegFunction("DeletStageAudioFile", new LuaInterface.LuaCSFunction(DeletStageAudioFile));
		L.RegFunction("GetDeletPathList", new LuaInterface.LuaCSFunction(GetDeletPathList));
		L.RegFunction("ClearStageTexturePath", new LuaInterface.LuaCSFunction(ClearStageTexturePath));
		L.RegFunction("AddStageTexturePath", new LuaInterface.LuaCSFunction(AddStageTexturePath));
		L.RegFunction("GetDeletTextureList", new LuaInterface.LuaCSFunction(GetDeletTextureList));
		L.RegFunction("ParseAudioFile", new LuaInterface.LuaCSFunction(ParseAudioFile));
		// Binding __eq lets the Lua == operator on two manager userdata run op_Equality instead of
		// Lua's default identity comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		// __tostring is served by the shared tolua helper, not by a callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// baseFont is a property, so reads and assignments in Lua go through get_baseFont and
		// set_baseFont, not a method call.
		L.RegVar("baseFont", new LuaInterface.LuaCSFunction(get_baseFont), new LuaInterface.LuaCSFunction(set_baseFont));
		// Lua code calls this entry to build a CompleteLoadingBundle delegate from a Lua function.
		// It can then pass that delegate where the manager expects a C# callback.
		L.RegFunction("CompleteLoadingBundle", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManager_CompleteLoadingBundle));
		// Closes the class table. Registrations made after this call would not belong to
		// ResourceManager.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback so that ahead-of-time compiled builds
	/// can call it directly from the Lua runtime. Every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitCacheableUI(System.IntPtr L)
	{
		try
		{
			// The count includes the manager itself in slot 1, so 2 means self plus one table. A
			// call written with a dot instead of a colon in Lua shifts every slot and fails this
			// check or the type checks that follow.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises an error if slot 1 is not a ResourceManager, and that error
			// reaches Lua through the catch block.
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.InitCacheableUI(arg0);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception, from an argument check or from the manager method, is converted into
			// a Lua error here. Letting it escape a native callback would not be handled by Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int initBundle(System.IntPtr L)
	{
		try
		{
			// Self plus two callbacks. Both slots use the same rule: a Lua function is wrapped,
			// and any other value must already be a delegate of the right type.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			System.Action arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// When slot 2 is not a Lua function, it is expected to hold an existing System.Action
			// userdata. Passing nil or a number makes CheckObject raise an error rather than
			// leaving arg0 null.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds a C# System.Action that calls back into the Lua function
				// when invoked.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			UILoading.UpdateLoadingProgress arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			// Same choice as for slot 2, now for the loading-progress delegate type declared on
			// UILoading.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (UILoading.UpdateLoadingProgress)LuaInterface.ToLua.CheckObject(L, 3, typeof(UILoading.UpdateLoadingProgress));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(UILoading.UpdateLoadingProgress), func) as UILoading.UpdateLoadingProgress;
			}

			// The two callbacks reach the manager only after both conversions succeed. A bad slot
			// 3 therefore stops the call before initBundle runs.
			obj.initBundle(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FixBrokenWord(System.IntPtr L)
	{
		try
		{
			// Self plus one Lua table, which is handed to FixBrokenWord as a LuaTable reference.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.FixBrokenWord(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			// Only self is accepted, so calling Update with extra arguments from Lua fails the
			// count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadEffectBundle(System.IntPtr L)
	{
		try
		{
			// Self plus the bundle name string for LoadEffectBundle.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.LoadEffectBundle(arg0);
			// The loaded GameObject is pushed as the single result, and the function returns 1 to
			// report it.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SyncLoadUITexTureRes(System.IntPtr L)
	{
		try
		{
			// Self, a UITexture and two strings. CheckUnityObject requires slot 2 to hold a
			// UITexture.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UITexture));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SyncLoadUITexTureRes(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SyncLoadUIRes(System.IntPtr L)
	{
		try
		{
			// Self, a name string and a completion callback. This layout matches DebugLoadUIRes.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaFramework.ResourceManager.CompleteLoadingBundle arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);

			// A plain Lua function is wrapped into CompleteLoadingBundle. Otherwise slot 3 must
			// already hold such a delegate, for example one built by the CompleteLoadingBundle
			// constructor registered above.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (LuaFramework.ResourceManager.CompleteLoadingBundle)LuaInterface.ToLua.CheckObject(L, 3, typeof(LuaFramework.ResourceManager.CompleteLoadingBundle));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.ResourceManager.CompleteLoadingBundle), func) as LuaFramework.ResourceManager.CompleteLoadingBundle;
			}

			// The manager receives the delegate. Whether and when it is invoked is up to
			// SyncLoadUIRes.
			obj.SyncLoadUIRes(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DebugLoadUIRes(System.IntPtr L)
	{
		try
		{
			// Same argument layout and delegate handling as SyncLoadUIRes, forwarded to
			// DebugLoadUIRes instead.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaFramework.ResourceManager.CompleteLoadingBundle arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (LuaFramework.ResourceManager.CompleteLoadingBundle)LuaInterface.ToLua.CheckObject(L, 3, typeof(LuaFramework.ResourceManager.CompleteLoadingBundle));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(LuaFramework.ResourceManager.CompleteLoadingBundle), func) as LuaFramework.ResourceManager.CompleteLoadingBundle;
			}

			obj.DebugLoadUIRes(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAtlasByType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			// luaL_checknumber yields a double and the cast truncates toward zero, so a Lua value
			// of 2.9 becomes type 2 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UIAtlas o = obj.GetAtlasByType(arg0);
			// The atlas found for the numeric type is returned to Lua as the single result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveExternalAtlasTexData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.RemoveExternalAtlasTexData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckDynamicAtlasContainTex(System.IntPtr L)
	{
		try
		{
			// Self plus the texture name string whose presence is checked.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.CheckDynamicAtlasContainTex(arg0);
			// The C# bool becomes a Lua boolean, so Lua sees true or false.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckDynamicAtlasContainTex1(System.IntPtr L)
	{
		try
		{
			// Self, a name string and an int, the same check as the one-argument variant with an
			// added number.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Truncated from a double like every other int argument here, so 3.7 arrives as 3.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.CheckDynamicAtlasContainTex1(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateBattleAtlas(System.IntPtr L)
	{
		try
		{
			// Eight stack slots: self, a table, an int, four strings and a final int, passed to
			// UpdateBattleAtlas in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			// The trailing number is truncated to int just like the third slot.
			int arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 8);
			obj.UpdateBattleAtlas(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateAtlasProgress(System.IntPtr L)
	{
		try
		{
			// Self plus two strings, passed through unchanged.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.UpdateAtlasProgress(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAtlasByName(System.IntPtr L)
	{
		try
		{
			// Self plus the atlas name used for lookup.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UIAtlas o = obj.GetAtlasByName(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetStoryFilePath(System.IntPtr L)
	{
		try
		{
			// Self plus three strings used to compose the story file path.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string o = obj.GetStoryFilePath(arg0, arg1, arg2);
			// The path is pushed as a Lua string and is the only result.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveStoryToBinary(System.IntPtr L)
	{
		try
		{
			// Self, a TG_StageStory object and three strings. Slot 2 must hold that exact C#
			// object type.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			Core.Objects.TG_StageStory arg0 = (Core.Objects.TG_StageStory)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_StageStory));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			obj.SaveStoryToBinary(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadStoryDataFromBinary(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The story read from the given path is returned to Lua.
			Core.Objects.TG_StageStory o = obj.ReadStoryDataFromBinary(arg0);
			// PushObject is used for the Core.Objects types, as with the stage objects below.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllStorysName(System.IntPtr L)
	{
		try
		{
			// Self plus two strings for GetAllStorysName.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string[] o = obj.GetAllStorysName(arg0, arg1);
			// The string array returned by GetAllStorysName is handed back through the generic
			// Push.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveStageToBinary(System.IntPtr L)
	{
		try
		{
			// Self, a TG_Stage and two strings for saving a stage.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Stage));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.SaveStageToBinary(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadStageFromBinary(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Reads a stage from the given string and returns it as a single TG_Stage result.
			Core.Objects.TG_Stage o = obj.ReadStageFromBinary(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLocalStageList(System.IntPtr L)
	{
		try
		{
			// Self plus one string for ReadLocalStageList.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string[] o = obj.ReadLocalStageList(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadLocalStage(System.IntPtr L)
	{
		try
		{
			// Seven slots: self, a TG_Stage, a string, an int and three more strings, forwarded in
			// that order to LoadLocalStage.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			Core.Objects.TG_Stage arg0 = (Core.Objects.TG_Stage)LuaInterface.ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Stage));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// A fractional Lua number in slot 4 is truncated toward zero before the call.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			obj.LoadLocalStage(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadTexture(System.IntPtr L)
	{
		try
		{
			// Self, a UITexture, two ints and a string.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UITexture));
			// Both numeric slots are truncated, so 128.6 and 64.2 arrive as 128 and 64.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			obj.LoadTexture(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadLocalTexture(System.IntPtr L)
	{
		try
		{
			// Self, a UITexture and two strings. Compare LoadLocalAvaterTexture, which takes the
			// string first.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UITexture));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.LoadLocalTexture(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadLocalAvaterTexture(System.IntPtr L)
	{
		try
		{
			// Unlike LoadLocalTexture, slot 2 here is a string and slot 3 is the UITexture.
			// Swapping them from Lua fails the type checks.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UITexture arg1 = (UITexture)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(UITexture));
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			string arg3 = LuaInterface.ToLua.CheckString(L, 5);
			obj.LoadLocalAvaterTexture(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SaveAudioFile(System.IntPtr L)
	{
		try
		{
			// Ten slots: self, an AudioClip, a table, a string, a boolean and five more strings.
			LuaInterface.ToLua.CheckArgsCount(L, 10);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.AudioClip));
			LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			// luaL_checkboolean requires slot 5 to convert to a bool, which is then passed as the
			// fourth argument to SaveAudioFile.
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			string arg6 = LuaInterface.ToLua.CheckString(L, 8);
			string arg7 = LuaInterface.ToLua.CheckString(L, 9);
			string arg8 = LuaInterface.ToLua.CheckString(L, 10);
			obj.SaveAudioFile(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearStageAudioPath(System.IntPtr L)
	{
		try
		{
			// Takes only self. ClearStageAudioPath works purely on the manager's own state.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			obj.ClearStageAudioPath();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddStageAudioPath(System.IntPtr L)
	{
		try
		{
			// Self plus one path string, passed to AddStageAudioPath.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.AddStageAudioPath(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeletStageAudioFile(System.IntPtr L)
	{
		try
		{
			// Takes only self. DeletStageAudioFile gets no path from Lua and relies on state the
			// manager already holds.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			obj.DeletStageAudioFile();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeletPathList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			// The list returned by GetDeletPathList is pushed with PushObject as a single result.
			System.Collections.Generic.List<string> o = obj.GetDeletPathList();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearStageTexturePath(System.IntPtr L)
	{
		try
		{
			// Takes only self, mirroring ClearStageAudioPath for texture paths.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			obj.ClearStageTexturePath();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddStageTexturePath(System.IntPtr L)
	{
		try
		{
			// Self plus one texture path string, passed to AddStageTexturePath.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.AddStageTexturePath(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetDeletTextureList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			// The list from GetDeletTextureList is pushed the same way as the audio path list.
			System.Collections.Generic.List<string> o = obj.GetDeletTextureList();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ParseAudioFile(System.IntPtr L)
	{
		try
		{
			// Self plus three strings used to parse an audio file.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			// The parsed AudioClip is returned to Lua as the single result.
			UnityEngine.AudioClip o = obj.ParseAudioFile(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// __eq receives exactly the two operands being compared.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. An operand that is not a UnityEngine.Object makes the
			// cast throw, and that becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Because both sides are typed as UnityEngine.Object, == uses Unity's overloaded
			// equality, not plain reference comparison.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_baseFont(System.IntPtr L)
	{
		// Declared outside the try so the catch block can tell a nil receiver apart from other
		// failures.
		object o = null;

		try
		{
			// ToObject is used instead of CheckObject, so a nil receiver gives null here instead
			// of raising a type error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
			// With a null receiver, this read throws NullReferenceException, which the catch block
			// reports with a specific message.
			UnityEngine.Font ret = obj.baseFont;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When the receiver was nil, Lua sees the fixed message about indexing baseFont on a
			// nil value. Otherwise it sees the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index baseFont on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_baseFont(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The receiver is fetched without a type check, just as in the getter.
			o = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)o;
			// The new value must be a UnityEngine.Font. Any other value raises an error before the
			// property is changed.
			UnityEngine.Font arg0 = (UnityEngine.Font)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Font));
			// With a nil receiver this assignment throws, and the catch block reports it as
			// indexing a nil value.
			obj.baseFont = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index baseFont on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LuaFramework_ResourceManager_CompleteLoadingBundle(System.IntPtr L)
	{
		try
		{
			// The number of arguments decides which DelegateFactory overload is used. One argument
			// means a bare function; any other count takes the second branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With exactly one argument, only the Lua function is wrapped into a
			// CompleteLoadingBundle.
			if (count == 1)
			{
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.ResourceManager.CompleteLoadingBundle), arg0);
				LuaInterface.ToLua.Push(L, o);
			}
			else
			{
				// With zero arguments, this check fails because slot 1 is empty. Arguments beyond
				// the second are ignored.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The table in slot 2 is handed to DelegateFactory together with the function when
				// the delegate is built.
				System.Delegate o = DelegateFactory.CreateDelegate(typeof(LuaFramework.ResourceManager.CompleteLoadingBundle), arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Both branches push exactly one delegate, so the result count is 1 either way.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
