/*
 * Builds Lua's names for the wrapped classes by calling each wrapper's Register between
 * BeginModule and EndModule pairs, so each class lands in the table of the module open at that
 * moment. Every BeginModule must be closed by its own EndModule, in order.
 */
using System;
using LuaInterface;

public static class LuaBinder
{
	/// <summary>
	/// Registers every wrapped class inside the module its namespace names.
	/// </summary>
	public static void Bind(LuaState L)
	{
		// A null name opens the global table, which the other modules nest inside.
		L.BeginModule(null);
		CheckNetQualityWrap.Register(L);
		EntryLoaderWrap.Register(L);
		TG_PbItemHelperWrap.Register(L);
		TG_StageHelperWrap.Register(L);
		L.BeginModule("Core");
		// Opened inside Core, so these classes sit under Core.Objects in Lua.
		L.BeginModule("Objects");
		Core_Objects_BeltMoveInfoWrap.Register(L);
		Core_Objects_TG_BeltWrap.Register(L);
		Core_Objects_TG_CaterpillarWrap.Register(L);
		Core_Objects_TG_CreatorWrap.Register(L);
		Core_Objects_TG_GameCenterWrap.Register(L);
		Core_Objects_TG_GameWrap.Register(L);
		Core_Objects_TG_ItemBirdWrap.Register(L);
		Core_Objects_TG_MotifGroupWrap.Register(L);
		Core_Objects_TG_PropWrap.Register(L);
		Core_Objects_TG_StageWrap.Register(L);
		Core_Objects_TG_StageStoryWrap.Register(L);
		L.EndModule();
		// Closes Objects and then Core; leaving either open would nest every later module inside
		// Core.
		L.EndModule();
		L.BeginModule("EntryLoader");
		EntryLoader_ElementConfigEntryWrap.Register(L);
		L.EndModule();
		L.BeginModule("LuaFramework");
		LuaFramework_ByteBufferWrap.Register(L);
		LuaFramework_GameManagerWrap.Register(L);
		LuaFramework_LuaHelperWrap.Register(L);
		LuaFramework_NetworkManagerWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("UnityEngine");
		UnityEngine_AnimationBlendModeWrap.Register(L);
		L.EndModule();
		L.BeginModule("ViewDataInfo");
		ViewDataInfo_PbTGStoryInfoWrap.Register(L);
		L.EndModule();
		// Closes the global module opened first.
		L.EndModule();
	}
}
