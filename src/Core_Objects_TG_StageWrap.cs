/*
 * Exposes Core.Objects.TG_Stage to Lua through the ToLua bridge. Register builds a Lua class whose
 * function names and field names each map to one static callback here. Every callback reads its
 * arguments by position from the Lua stack, converts them to C# types, calls the matching TG_Stage
 * member, pushes any result and returns how many values it pushed. Instance calls expect the stage
 * at index 1, so a colon call such as stage:GetItemNum(5) fits; Create is the one callback that
 * takes no stage. All callbacks catch C# exceptions and pass them to toluaL_exception, which
 * raises them in Lua as ordinary errors. Register must run on a LuaState before any script can use
 * these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and no fields, so no state survives between calls; each callback works
/// only on what the Lua stack pointer L gives it.
/// </summary>
public class Core_Objects_TG_StageWrap {
	/// <summary>
	/// Builds the Lua class for TG_Stage on the given state. BeginClass opens the class, each
	/// RegFunction binds a Lua-visible name to a callback below, each RegVar binds a field name to
	/// a getter and a setter, and EndClass closes the class; every registration has to sit between
	/// those two calls. The Lua names copy the C# member names exactly, spelling included, so
	/// scripts must use them as written here.
	/// </summary>
	public static void Register(LuaState L) {
		// The second argument names System.Object as the base type in the Lua class chain.
		L.BeginClass(typeof(Core.Objects.TG_Stage), typeof(System.Object));
		// Create takes no stage, so Lua calls it on the class table with a dot and zero or one
		// argument rather than through an instance with a colon.
		L.RegFunction("Create", Create);
		L.RegFunction("Init", Init);
		L.RegFunction("ToPb", ToPb);
		L.RegFunction("ToPbInfo", ToPbInfo);
		L.RegFunction("Release", Release);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("AddBelts", AddBelts);
		L.RegFunction("ClearBelts", ClearBelts);
		L.RegFunction("GetIsSyncCollectTarget", GetIsSyncCollectTarget);
		L.RegFunction("AddColorNumElement", AddColorNumElement);
		L.RegFunction("GetColorNumElementNum", GetColorNumElementNum);
		L.RegFunction("SetTargetsNum", SetTargetsNum);
		L.RegFunction("GetIsConditionLimit", GetIsConditionLimit);
		L.RegFunction("GetALimitTargets", GetALimitTargets);
		L.RegFunction("GetBLimitTargets", GetBLimitTargets);
		L.RegFunction("AddOneElement", AddOneElement);
		L.RegFunction("DellOneElement", DellOneElement);
		L.RegFunction("ChangeStageTargetElement", ChangeStageTargetElement);
		L.RegFunction("SetTheTargets", SetTheTargets);
		L.RegFunction("InitTargets", InitTargets);
		L.RegFunction("InitTempTargets", InitTempTargets);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("GetItemNum", GetItemNum);
		L.RegFunction("ResetItemNum", ResetItemNum);
		L.RegFunction("ItemsClear", ItemsClear);
		L.RegFunction("GetItemsID", GetItemsID);
		L.RegFunction("IsHaveProp", IsHaveProp);
		L.RegFunction("GetPropsNum", GetPropsNum);
		L.RegFunction("AddPropChest", AddPropChest);
		L.RegFunction("ClearProp", ClearProp);
		L.RegFunction("RemovePropChest", RemovePropChest);
		L.RegFunction("AddPropChestProp", AddPropChestProp);
		L.RegFunction("RemovePropChestProp", RemovePropChestProp);
		L.RegFunction("SetPropChestHitTimes", SetPropChestHitTimes);
		L.RegFunction("SetPropChestGetPropMode", SetPropChestGetPropMode);
		L.RegFunction("GetPropChest", GetPropChest);
		L.RegFunction("GetAutherName", GetAutherName);
		L.RegFunction("GetAutherPortrait", GetAutherPortrait);
		L.RegFunction("GetAutherId", GetAutherId);
		L.RegFunction("IsDefaultItemMotif", IsDefaultItemMotif);
		L.RegFunction("AddItemMotif", AddItemMotif);
		L.RegFunction("AddDefaultItemMotif", AddDefaultItemMotif);
		L.RegFunction("UpdateItemMotif", UpdateItemMotif);
		L.RegFunction("IsSetedTheAtlas", IsSetedTheAtlas);
		L.RegFunction("GetItemMotif", GetItemMotif);
		L.RegFunction("ResetTheItemMotifTexture", ResetTheItemMotifTexture);
		L.RegFunction("GetDefauleMotif", GetDefauleMotif);
		L.RegFunction("ClearAllItemsMotif", ClearAllItemsMotif);
		L.RegFunction("GetItemMotifs", GetItemMotifs);
		L.RegFunction("GetAtlasTexture", GetAtlasTexture);
		L.RegFunction("GetCurrItemMotifs", GetCurrItemMotifs);
		L.RegFunction("AddItemMotifTexture", AddItemMotifTexture);
		L.RegFunction("GetMotifTextures", GetMotifTextures);
		L.RegFunction("InitTest", InitTest);
		L.RegFunction("AddAggsList", AddAggsList);
		L.RegFunction("RemoveAggsList", RemoveAggsList);
		L.RegFunction("GetThelayerIdEggsCount", GetThelayerIdEggsCount);
		L.RegFunction("ChangeBlocksLengh", ChangeBlocksLengh);
		L.RegFunction("IsHaveInBlocak_Id1", IsHaveInBlocak_Id1);
		L.RegFunction("SetARollTargets", SetARollTargets);
		L.RegFunction("SetBRollTargets", SetBRollTargets);
		L.RegFunction("SetAutoRollTargets", SetAutoRollTargets);
		L.RegFunction("IsSameColorElement", IsSameColorElement);
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("AddRollATargetsList", AddRollATargetsList);
		L.RegFunction("AddRollBTargetsList", AddRollBTargetsList);
		L.RegFunction("AddRollAutoTargetsList", AddRollAutoTargetsList);
		L.RegFunction("AddTG_RollTargetToList", AddTG_RollTargetToList);
		L.RegFunction("AddCaterpillar", AddCaterpillar);
		L.RegFunction("GetCaterpillarBody", GetCaterpillarBody);
		L.RegFunction("RemoveCaterpillar", RemoveCaterpillar);
		L.RegFunction("ExistCaterpillarBody", ExistCaterpillarBody);
		L.RegFunction("CaterpillarIsHidden", CaterpillarIsHidden);
		L.RegFunction("IsCaterpillarCenter", IsCaterpillarCenter);
		L.RegFunction("IsHadLayerIdInBlocks", IsHadLayerIdInBlocks);
		L.RegFunction("IsHadLayerIdInDropBlocks", IsHadLayerIdInDropBlocks);
		L.RegFunction("ChangeFailLimit1Target", ChangeFailLimit1Target);
		L.RegFunction("DeleteFailLimit1Target", DeleteFailLimit1Target);
		L.RegFunction("ChangeFailLimit2Target", ChangeFailLimit2Target);
		L.RegFunction("DeleteFailLimit2Target", DeleteFailLimit2Target);
		L.RegFunction("ChangeDropModelState", ChangeDropModelState);
		// __tostring is the Lua metamethod that tostring() and print() use, so turning a stage
		// into text goes through ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under one field name: reading stage.StageId runs
		// get_StageId and writing stage.StageId = v runs set_StageId. Every field registered here
		// has both, so Lua can write all of them.
		L.RegVar("StageId", get_StageId, set_StageId);
		L.RegVar("CreateTime", get_CreateTime, set_CreateTime);
		L.RegVar("UpdateTime", get_UpdateTime, set_UpdateTime);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Dec", get_Dec, set_Dec);
		L.RegVar("Author", get_Author, set_Author);
		L.RegVar("TextureUrl", get_TextureUrl, set_TextureUrl);
		L.RegVar("MoneyType", get_MoneyType, set_MoneyType);
		L.RegVar("Cost", get_Cost, set_Cost);
		L.RegVar("VoiceUrl", get_VoiceUrl, set_VoiceUrl);
		L.RegVar("VoiceTime", get_VoiceTime, set_VoiceTime);
		L.RegVar("SingelModel", get_SingelModel, set_SingelModel);
		L.RegVar("RuleType", get_RuleType, set_RuleType);
		L.RegVar("StageVictoryType", get_StageVictoryType, set_StageVictoryType);
		L.RegVar("StoryType", get_StoryType, set_StoryType);
		L.RegVar("Time", get_Time, set_Time);
		L.RegVar("FishNum", get_FishNum, set_FishNum);
		L.RegVar("LinkNum", get_LinkNum, set_LinkNum);
		L.RegVar("PropNum", get_PropNum, set_PropNum);
		L.RegVar("CanCreateFish", get_CanCreateFish, set_CanCreateFish);
		L.RegVar("IsTargetAdd", get_IsTargetAdd, set_IsTargetAdd);
		L.RegVar("RollTargetIsVictory", get_RollTargetIsVictory, set_RollTargetIsVictory);
		L.RegVar("IsCanUseProp", get_IsCanUseProp, set_IsCanUseProp);
		L.RegVar("IsUsePropInBag", get_IsUsePropInBag, set_IsUsePropInBag);
		L.RegVar("IsAddInfectJudge", get_IsAddInfectJudge, set_IsAddInfectJudge);
		L.RegVar("IsOfficial", get_IsOfficial, set_IsOfficial);
		L.RegVar("IsDefaultMotif", get_IsDefaultMotif, set_IsDefaultMotif);
		// Collection fields from here on are pushed with ToLua.PushObject, so Lua receives a
		// userdata for the C# collection and not a Lua table.
		L.RegVar("Blocks", get_Blocks, set_Blocks);
		L.RegVar("DropBlocks", get_DropBlocks, set_DropBlocks);
		L.RegVar("Targets1", get_Targets1, set_Targets1);
		L.RegVar("Targets2", get_Targets2, set_Targets2);
		L.RegVar("Items", get_Items, set_Items);
		L.RegVar("PropChests", get_PropChests, set_PropChests);
		L.RegVar("ARollTargets", get_ARollTargets, set_ARollTargets);
		L.RegVar("BRollTargets", get_BRollTargets, set_BRollTargets);
		L.RegVar("AutoRollTargets", get_AutoRollTargets, set_AutoRollTargets);
		L.RegVar("Caterpillars", get_Caterpillars, set_Caterpillars);
		L.RegVar("SetColorNumElement", get_SetColorNumElement, set_SetColorNumElement);
		L.RegVar("ItemMotifs", get_ItemMotifs, set_ItemMotifs);
		L.RegVar("IsChangeedDropStage", get_IsChangeedDropStage, set_IsChangeedDropStage);
		L.RegVar("TempXC_Targets1", get_TempXC_Targets1, set_TempXC_Targets1);
		L.RegVar("TempSJ_Targets1", get_TempSJ_Targets1, set_TempSJ_Targets1);
		L.RegVar("TempXC_Targets2", get_TempXC_Targets2, set_TempXC_Targets2);
		L.RegVar("TempSJ_Targets2", get_TempSJ_Targets2, set_TempSJ_Targets2);
		L.RegVar("DefaultItemMotifs", get_DefaultItemMotifs, set_DefaultItemMotifs);
		L.RegVar("MotifTextures", get_MotifTextures, set_MotifTextures);
		L.RegVar("eggsList", get_eggsList, set_eggsList);
		L.RegVar("ChallenageId", get_ChallenageId, set_ChallenageId);
		L.RegVar("ChallenageKey", get_ChallenageKey, set_ChallenageKey);
		L.RegVar("IsSubmitShop", get_IsSubmitShop, set_IsSubmitShop);
		L.RegVar("IsSubmitPKShop", get_IsSubmitPKShop, set_IsSubmitPKShop);
		L.RegVar("IsStepLimit", get_IsStepLimit, set_IsStepLimit);
		L.RegVar("IsTimeLimit", get_IsTimeLimit, set_IsTimeLimit);
		L.RegVar("IsConditionLimit", get_IsConditionLimit, set_IsConditionLimit);
		L.RegVar("IsElementLimit1", get_IsElementLimit1, set_IsElementLimit1);
		L.RegVar("IsElementLimit2", get_IsElementLimit2, set_IsElementLimit2);
		L.RegVar("IsLimitUsePropCount", get_IsLimitUsePropCount, set_IsLimitUsePropCount);
		L.RegVar("Step", get_Step, set_Step);
		L.RegVar("TimeLimitLength", get_TimeLimitLength, set_TimeLimitLength);
		L.RegVar("ALimitTargets1", get_ALimitTargets1, set_ALimitTargets1);
		L.RegVar("BLimitTargets1", get_BLimitTargets1, set_BLimitTargets1);
		L.RegVar("ALimitTargets2", get_ALimitTargets2, set_ALimitTargets2);
		L.RegVar("BLimitTargets2", get_BLimitTargets2, set_BLimitTargets2);
		L.RegVar("IsSyncCollectTarget", get_IsSyncCollectTarget, set_IsSyncCollectTarget);
		L.RegVar("DropModel", get_DropModel, set_DropModel);
		L.RegVar("DropModels", get_DropModels, set_DropModels);
		L.RegVar("MotifGroupId", get_MotifGroupId, set_MotifGroupId);
		L.RegVar("MotifGroupName", get_MotifGroupName, set_MotifGroupName);
		L.RegVar("Belts", get_Belts, set_Belts);
		// Closes the class that BeginClass opened; the two calls must stay paired around the
		// registrations.
		L.EndClass();
	}

	/// <summary>
	/// Factory with two overloads, chosen by how many arguments arrive. With none it calls
	/// TG_Stage.Create(). With exactly one that passes the PbTGStage type test it calls
	/// TG_Stage.Create(pb). Either way it pushes the new stage and returns 1. Any other shape, such
	/// as two arguments or one number, falls through to the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L) {
		try {
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments the Lua call passed; there is no instance slot to discount.
			int count = LuaDLL.lua_gettop(L);

			// Zero arguments picks the parameterless factory.
			if (count == 0) {
				Core.Objects.TG_Stage o = Core.Objects.TG_Stage.Create();
				ToLua.PushObject(L, o);
				return 1;
			} else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Msg.PbTGStage))) {
				// ToObject does no check of its own, which is enough because CheckTypes on the
				// line above has already confirmed the type.
				Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.ToObject(L, 1);
				Core.Objects.TG_Stage o = Core.Objects.TG_Stage.Create(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}

			// Reached when neither overload matched, for example Create(1, 2) with a count of 2,
			// or Create("x") with a count of 1 that fails the type test.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Stage.Create");
		}
		catch(Exception e) {
			// toluaL_exception converts the caught C# exception into a Lua error, so a failure
			// inside TG_Stage.Create surfaces in Lua like any other error and pcall can catch it.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Loads a stage from a PbTGStage message and pushes the bool that Init returns, so Lua gets
	/// one boolean result. Exactly two values are required: the stage and the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L) {
		try {
			// The count includes the instance: stage:Init(pb) puts stage at index 1 and pb at
			// index 2, giving the 2 required. stage:Init() gives 1 and raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when index 1 holds something other than a TG_Stage,
			// so a dot call that forgets the stage fails here rather than inside Init.
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			Msg.PbTGStage arg0 = (Msg.PbTGStage)ToLua.CheckObject(L, 2, typeof(Msg.PbTGStage));
			// The bool result goes back to Lua through lua_pushboolean on the next line.
			bool o = obj.Init(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts the stage into a PbTGStage message through ToPb and pushes that message object. It
	/// is the same message type that Create and Init accept, so a script can pass the result of
	/// stage:ToPb() to either of them. Only the stage argument is allowed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPb(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			Msg.PbTGStage o = obj.ToPb();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as ToPb but pushes a PbTGStageInfo, a different message type that the Create and
	/// Init overloads here do not accept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPbInfo(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			Msg.PbTGStageInfo o = obj.ToPbInfo();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls the static TG_Stage.Release with the stage passed by ref, then pushes whatever the
	/// variable holds after the call. If Release reassigns or clears the reference, Lua learns of
	/// it only through this return value, so scripts should store it, for example s = s:Release().
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			// Because the argument is passed by ref, Release may change obj; the reference Lua
			// already holds does not change with it.
			Core.Objects.TG_Stage.Release(ref obj);
			// Pushes obj after the call, not the value that was first read from index 1.
			ToLua.PushObject(L, obj);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls Destroy on the stage and returns 0, so the Lua call yields no values. The Lua-side
	/// reference to the stage is not touched here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.Destroy();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a TG_Belt as the second argument, checked by CheckObject, and hands it to AddBelts.
	/// Nothing comes back to Lua. The Belts field registered above gives Lua direct access to the
	/// stage's belt list as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBelts(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			Core.Objects.TG_Belt arg0 = (Core.Objects.TG_Belt)ToLua.CheckObject(L, 2, typeof(Core.Objects.TG_Belt));
			obj.AddBelts(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ClearBelts with no further arguments and returns nothing; exactly one value, the
	/// stage, must be passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBelts(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.ClearBelts();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the bool from the method GetIsSyncCollectTarget. Lua can also read the
	/// IsSyncCollectTarget field directly through get_IsSyncCollectTarget; this callback goes
	/// through the method and that one reads the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsSyncCollectTarget(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool o = obj.GetIsSyncCollectTarget();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one numeric argument after the stage and passes it to AddColorNumElement as an int;
	/// nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddColorNumElement(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			// luaL_checknumber raises a Lua error for values that are not numbers or numeric
			// strings, and returns a double. The cast truncates toward zero, so 3.9 becomes 3,
			// -3.9 becomes -3, and the string "5" becomes 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddColorNumElement(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the int from GetColorNumElementNum as a Lua integer. The list behind the
	/// SetColorNumElement field is also reachable through its own getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColorNumElementNum(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int o = obj.GetColorNumElementNum();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean followed by two numbers, so four values in all counting the stage.
	/// luaL_checkboolean requires an actual boolean, and each number is truncated to an int as in
	/// AddColorNumElement.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetsNum(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SetTargetsNum(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the bool from the method GetIsConditionLimit; the IsConditionLimit field has its own
	/// getter and setter, which read and write the member without going through this method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsConditionLimit(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool o = obj.GetIsConditionLimit();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of TG_TaskTarget that GetALimitTargets returns. It takes no index, unlike
	/// the separate ALimitTargets1 and ALimitTargets2 fields, which have their own accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetALimitTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetALimitTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// B counterpart of GetALimitTargets: pushes the list from GetBLimitTargets, with the same
	/// single-argument rule.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBLimitTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> o = obj.GetBLimitTargets();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean and then a number, three values with the stage, and passes them to
	/// AddOneElement; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOneElement(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddOneElement(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape as AddOneElement (boolean, then a number truncated to int) and likewise
	/// returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DellOneElement(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DellOneElement(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean and two numbers, four values with the stage. The numbers are truncated to
	/// ints in order, so ChangeStageTargetElement(true, 2.5, 7) passes 2 and 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStageTargetElement(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChangeStageTargetElement(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; SetTheTargets runs and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTheTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.SetTheTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; InitTargets runs and nothing is pushed. Passing any
	/// extra value makes CheckArgsCount raise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.InitTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; InitTempTargets runs and nothing is pushed. The
	/// TempXC_ and TempSJ_ target lists are exposed as fields further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTempTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.InitTempTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers after the stage, both truncated to ints, and passes them to AddItem in
	/// order. The Items field exposes the stage's Dictionary of int to int directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddItem(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the int that GetItemNum returns as a Lua
	/// integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemNum(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetItemNum(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, and pushes the int that ResetItemNum returns,
	/// so Lua gets one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetItemNum(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int o = obj.ResetItemNum(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ItemsClear with no further arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ItemsClear(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.ItemsClear();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of int from GetItemsID as a userdata; Lua code sees a C# list object, not a
	/// Lua array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemsID(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<int> o = obj.GetItemsID();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool that IsHaveProp returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveProp(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHaveProp(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the int from GetPropsNum. The PropNum field is a separate member with its own
	/// accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPropsNum(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int o = obj.GetPropsNum();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the PropChest object that AddPropChest
	/// returns, so Lua can work with the chest right away.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPropChest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.PropChest o = obj.AddPropChest(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, passes it to ClearProp and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearProp(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ClearProp(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, passes it to RemovePropChest and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePropChest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemovePropChest(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three numbers, four values with the stage, each truncated to an int and passed in
	/// order to AddPropChestProp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPropChestProp(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.AddPropChestProp(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for RemovePropChestProp; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePropChestProp(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.RemovePropChestProp(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for SetPropChestHitTimes; a value of 2.9
	/// arrives as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPropChestHitTimes(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPropChestHitTimes(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a number and then a boolean, the reverse of the boolean-first order used by
	/// SetTargetsNum and AddOneElement, so swapping them raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPropChestGetPropMode(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetPropChestGetPropMode(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the PropChest that GetPropChest returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPropChest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Core.Objects.PropChest o = obj.GetPropChest(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the string from GetAutherName with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutherName(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			string o = obj.GetAutherName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the string from GetAutherPortrait with lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutherPortrait(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			string o = obj.GetAutherPortrait();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the long from GetAutherId through tolua_pushint64, which keeps all 64 bits; a
	/// double-based Lua number would round ids above 2^53.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutherId(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			long o = obj.GetAutherId();
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls IsDefaultItemMotif and returns 0, so the Lua call yields no values, whatever the
	/// method computes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDefaultItemMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.IsDefaultItemMotif();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a number, truncated to an int, and a string read with ToLua.CheckString; three values
	/// with the stage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItemMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddItemMotif(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape as AddItemMotif (number then string), passed to AddDefaultItemMotif;
	/// nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDefaultItemMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddDefaultItemMotif(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape as AddItemMotif (number then string), passed to UpdateItemMotif; nothing
	/// is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateItemMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.UpdateItemMotif(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one string and pushes the bool that IsSetedTheAtlas returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSetedTheAtlas(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsSetedTheAtlas(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the string that GetItemMotif returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetItemMotif(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, for ResetTheItemMotifTexture; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTheItemMotifTexture(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ResetTheItemMotifTexture(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of string from GetDefauleMotif as a userdata. The DefaultItemMotifs field is
	/// a separate member with its own accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDefauleMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<string> o = obj.GetDefauleMotif();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ClearAllItemsMotif with no further arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllItemsMotif(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.ClearAllItemsMotif();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of string from GetItemMotifs as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemMotifs(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<string> o = obj.GetItemMotifs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Lua table as the second argument. CheckLuaTable raises for any other type and hands
	/// C# a LuaTable reference. The List of string that GetAtlasTexture returns is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAtlasTexture(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			System.Collections.Generic.List<string> o = obj.GetAtlasTexture(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of string from GetCurrItemMotifs as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrItemMotifs(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<string> o = obj.GetCurrItemMotifs();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one string, read with ToLua.CheckString, for AddItemMotifTexture; the MotifTextures
	/// field exposes the list of texture strings as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItemMotifTexture(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			string arg0 = ToLua.CheckString(L, 2);
			obj.AddItemMotifTexture(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the List of string from GetMotifTextures as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMotifTextures(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			System.Collections.Generic.List<string> o = obj.GetMotifTextures();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the bool from InitTest; exactly one value, the stage, must be passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitTest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool o = obj.InitTest();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, for AddAggsList; the eggsList field exposes a List of
	/// int that scripts can read directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddAggsList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddAggsList(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, for RemoveAggsList; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAggsList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAggsList(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the int count that GetThelayerIdEggsCount
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetThelayerIdEggsCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetThelayerIdEggsCount(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, for ChangeBlocksLengh; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeBlocksLengh(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ChangeBlocksLengh(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool from IsHaveInBlocak_Id1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHaveInBlocak_Id1(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHaveInBlocak_Id1(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; SetARollTargets runs and nothing is pushed. The
	/// list is exposed as the ARollTargets field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetARollTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.SetARollTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; SetBRollTargets runs and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBRollTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.SetBRollTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with no further arguments; SetAutoRollTargets runs and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoRollTargets(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			obj.SetAutoRollTargets();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, and pushes the bool that IsSameColorElement
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSameColorElement(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.IsSameColorElement(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the int that GetColor returns as a Lua
	/// integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetColor(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for AddRollATargetsList; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRollATargetsList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddRollATargetsList(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for AddRollBTargetsList; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRollBTargetsList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddRollBTargetsList(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for AddRollAutoTargetsList; nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRollAutoTargetsList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.AddRollAutoTargetsList(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three numbers and then a boolean, five values with the stage. The numbers are
	/// truncated to ints in order and the boolean must be a real boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTG_RollTargetToList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 5);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.AddTG_RollTargetToList(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads chosen by argument count: four values (stage plus three numbers) call the
	/// three-int AddCaterpillar, and six values (stage plus five numbers) call the five-int one.
	/// Five values or any failed type test raise the invalid-arguments error. Nothing is returned
	/// in either case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCaterpillar(IntPtr L) {
		try {
			// Unlike most callbacks here, the count includes the stage because the overload tests
			// start at index 1.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes tests the stage and each numeric slot without raising, so a failed test
			// moves on to the next branch.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(Core.Objects.TG_Stage), typeof(int), typeof(int), typeof(int))) {
				Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.ToObject(L, 1);
				// lua_tonumber is used instead of luaL_checknumber because the types were already
				// tested; the cast still truncates, so 4.8 becomes 4.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				obj.AddCaterpillar(arg0, arg1, arg2);
				return 0;
			} else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(Core.Objects.TG_Stage), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int))) {
				Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.ToObject(L, 1);
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
				int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
				int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
				int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
				obj.AddCaterpillar(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}

			// Reached for counts other than 4 or 6, such as AddCaterpillar(1, 2, 3, 4) called with
			// a colon, which gives a count of 5.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Core.Objects.TG_Stage.AddCaterpillar");
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the List of int that GetCaterpillarBody
	/// returns as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCaterpillarBody(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.List<int> o = obj.GetCaterpillarBody(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, for RemoveCaterpillar; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCaterpillar(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveCaterpillar(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool from ExistCaterpillarBody.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExistCaterpillarBody(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.ExistCaterpillarBody(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool from CaterpillarIsHidden.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaterpillarIsHidden(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.CaterpillarIsHidden(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool from IsCaterpillarCenter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCaterpillarCenter(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsCaterpillarCenter(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number, truncated to an int, and pushes the bool from IsHadLayerIdInBlocks; the
	/// drop-block counterpart follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHadLayerIdInBlocks(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHadLayerIdInBlocks(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as IsHadLayerIdInBlocks but calls IsHadLayerIdInDropBlocks, pushing its bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHadLayerIdInDropBlocks(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHadLayerIdInDropBlocks(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean and two numbers, four values with the stage, for ChangeFailLimit1Target; the
	/// numbers are truncated to ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeFailLimit1Target(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChangeFailLimit1Target(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a boolean and one number, three values with the stage, for DeleteFailLimit1Target; it
	/// takes one int fewer than the Change call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteFailLimit1Target(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DeleteFailLimit1Target(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Limit-2 counterpart of ChangeFailLimit1Target, with the same boolean-then-two-numbers shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeFailLimit2Target(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.ChangeFailLimit2Target(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Limit-2 counterpart of DeleteFailLimit1Target, with the same boolean-then-number shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteFailLimit2Target(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DeleteFailLimit2Target(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers, each truncated to an int, for ChangeDropModelState; the DropModel flag
	/// and DropModels list are exposed as separate fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeDropModelState(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)ToLua.CheckObject(L, 1, typeof(Core.Objects.TG_Stage));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ChangeDropModelState(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter for StageId. Unlike the method callbacks it checks neither count nor type; it casts
	/// whatever sits at index 1. A nil receiver leaves o null, the cast of null succeeds, and
	/// reading the field throws, so the catch reports "attempt to index StageId on a nil value". A
	/// receiver of another type fails the cast with o set, so the exception's own message is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StageId(IntPtr L) {
		// Declared outside the try so the catch can tell a nil receiver apart from other failures.
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long ret = obj.StageId;
			// tolua_pushint64 keeps the full 64-bit id; a double-based Lua number would round
			// values above 2^53.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			// The ternary picks the nil-receiver message only when ToObject returned null; all
			// accessors below follow this pattern.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for CreateTime, pushed with tolua_pushint64 so the long keeps all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CreateTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long ret = obj.CreateTime;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CreateTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for UpdateTime, pushed with tolua_pushint64 like CreateTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpdateTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long ret = obj.UpdateTime;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UpdateTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Name, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Dec, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dec(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.Dec;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dec on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Author, a PbPlayer message object pushed with PushObject, not a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Author(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			Msg.PbPlayer ret = obj.Author;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TextureUrl, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TextureUrl(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.TextureUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for MoneyType, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoneyType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.MoneyType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoneyType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Cost, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Cost(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.Cost;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Cost on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for VoiceUrl, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VoiceUrl(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.VoiceUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VoiceUrl on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for VoiceTime, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VoiceTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.VoiceTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VoiceTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool SingelModel, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SingelModel(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.SingelModel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SingelModel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for RuleType, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RuleType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.RuleType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RuleType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for StageVictoryType, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StageVictoryType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.StageVictoryType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageVictoryType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for StoryType, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoryType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.StoryType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Time, an int pushed with lua_pushinteger; it is a separate member from
	/// TimeLimitLength.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Time(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.Time;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Time on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for FishNum, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FishNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.FishNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FishNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for LinkNum, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LinkNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.LinkNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LinkNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for PropNum, read from the member directly rather than through GetPropsNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PropNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.PropNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PropNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool CanCreateFish, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanCreateFish(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.CanCreateFish;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CanCreateFish on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsTargetAdd, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTargetAdd(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsTargetAdd;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsTargetAdd on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool RollTargetIsVictory, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RollTargetIsVictory(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.RollTargetIsVictory;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RollTargetIsVictory on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsCanUseProp, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCanUseProp(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsCanUseProp;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsCanUseProp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsUsePropInBag, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsUsePropInBag(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsUsePropInBag;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUsePropInBag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsAddInfectJudge, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAddInfectJudge(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsAddInfectJudge;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsAddInfectJudge on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsOfficial, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOfficial(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsOfficial;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsOfficial on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsDefaultMotif, read from the member; the IsDefaultItemMotif method is a
	/// separate callback that returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsDefaultMotif(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsDefaultMotif;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDefaultMotif on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Blocks, a List of Block pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Blocks(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.Block> ret = obj.Blocks;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Blocks on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for DropBlocks, a List of DropBlock pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropBlocks(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.DropBlock> ret = obj.DropBlocks;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropBlocks on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Targets1, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.Targets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Targets2, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.Targets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Items, a Dictionary of int to int pushed as a userdata, so Lua uses its C#
	/// members rather than table syntax.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Items(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.Dictionary<int, int> ret = obj.Items;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Items on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for PropChests, a List of PropChest pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PropChests(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.PropChest> ret = obj.PropChests;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PropChests on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ARollTargets, a List of TG_RollTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> ret = obj.ARollTargets;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ARollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for BRollTargets, a List of TG_RollTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BRollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> ret = obj.BRollTargets;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for AutoRollTargets, a List of TG_RollTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AutoRollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> ret = obj.AutoRollTargets;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Caterpillars, a List of TG_Caterpillar pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Caterpillars(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_Caterpillar> ret = obj.Caterpillars;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Caterpillars on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for SetColorNumElement, a List of int despite the verb-like name, pushed as a
	/// userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SetColorNumElement(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> ret = obj.SetColorNumElement;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SetColorNumElement on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ItemMotifs, a List of TG_ItemMotif pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemMotifs(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_ItemMotif> ret = obj.ItemMotifs;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ItemMotifs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsChangeedDropStage, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsChangeedDropStage(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsChangeedDropStage;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsChangeedDropStage on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TempXC_Targets1, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempXC_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.TempXC_Targets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempXC_Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TempSJ_Targets1, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempSJ_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.TempSJ_Targets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempSJ_Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TempXC_Targets2, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempXC_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.TempXC_Targets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempXC_Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TempSJ_Targets2, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TempSJ_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.TempSJ_Targets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempSJ_Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for DefaultItemMotifs, a List of TG_ItemMotif, whereas GetDefauleMotif returns
	/// strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefaultItemMotifs(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_ItemMotif> ret = obj.DefaultItemMotifs;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DefaultItemMotifs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for MotifTextures, a List of string pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MotifTextures(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<string> ret = obj.MotifTextures;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifTextures on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for eggsList, a List of int pushed as a userdata; it is the only field here whose
	/// name starts lowercase.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eggsList(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> ret = obj.eggsList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index eggsList on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ChallenageId, pushed with tolua_pushint64 so the long keeps all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChallenageId(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long ret = obj.ChallenageId;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChallenageId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ChallenageKey, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChallenageKey(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.ChallenageKey;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChallenageKey on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsSubmitShop, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSubmitShop(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsSubmitShop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSubmitShop on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsSubmitPKShop, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSubmitPKShop(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsSubmitPKShop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSubmitPKShop on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsStepLimit, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsStepLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsStepLimit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsStepLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsTimeLimit, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTimeLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsTimeLimit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsTimeLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the IsConditionLimit member, read directly and not through the
	/// GetIsConditionLimit method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsConditionLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsConditionLimit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsConditionLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsElementLimit1, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsElementLimit1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsElementLimit1;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsElementLimit2, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsElementLimit2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsElementLimit2;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool IsLimitUsePropCount, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLimitUsePropCount(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsLimitUsePropCount;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsLimitUsePropCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Step, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Step(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.Step;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Step on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TimeLimitLength, an int pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TimeLimitLength(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int ret = obj.TimeLimitLength;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimeLimitLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ALimitTargets1, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALimitTargets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.ALimitTargets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for BLimitTargets1, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BLimitTargets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.BLimitTargets1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BLimitTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for ALimitTargets2, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALimitTargets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.ALimitTargets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for BLimitTargets2, a List of TG_TaskTarget pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BLimitTargets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> ret = obj.BLimitTargets2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BLimitTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the IsSyncCollectTarget member, read directly and not through
	/// GetIsSyncCollectTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSyncCollectTarget(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.IsSyncCollectTarget;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSyncCollectTarget on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the bool DropModel, while the DropModels field holds a List of int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropModel(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool ret = obj.DropModel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropModel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for DropModels, a List of int pushed as a userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropModels(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> ret = obj.DropModels;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropModels on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for MotifGroupId, pushed with tolua_pushint64 so the long keeps all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MotifGroupId(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long ret = obj.MotifGroupId;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifGroupId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for MotifGroupName, pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MotifGroupName(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string ret = obj.MotifGroupName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifGroupName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for Belts, a List of TG_Belt pushed as a userdata; AddBelts and ClearBelts are
	/// separate method callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Belts(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_Belt> ret = obj.Belts;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Belts on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for StageId. Lua passes the receiver at index 1 and the new value at index 2, as in
	/// stage.StageId = v. tolua_checkint64 raises a Lua error when index 2 cannot be read as a
	/// 64-bit integer. A nil receiver yields the same "attempt to index" message the getter uses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StageId(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			// Read through the 64-bit helper so ids above 2^53 set from Lua are not rounded before
			// storage.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.StageId = arg0;
			// Returns 0 because an assignment produces no Lua value.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for CreateTime, read with tolua_checkint64 to keep all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CreateTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.CreateTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CreateTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for UpdateTime, read with tolua_checkint64 to keep all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpdateTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.UpdateTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UpdateTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Name, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Name on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Dec, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Dec(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Dec = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dec on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Author; CheckObject raises a Lua error unless index 2 holds a PbPlayer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Author(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			Msg.PbPlayer arg0 = (Msg.PbPlayer)ToLua.CheckObject(L, 2, typeof(Msg.PbPlayer));
			obj.Author = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Author on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TextureUrl, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TextureUrl(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.TextureUrl = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TextureUrl on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for MoneyType; the number is truncated to an int, so 2.7 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MoneyType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MoneyType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoneyType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Cost; the number is truncated toward zero, so stage.Cost = 9.99 stores 9 and -1.5
	/// stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Cost(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Cost = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Cost on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for VoiceUrl, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VoiceUrl(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.VoiceUrl = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VoiceUrl on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for VoiceTime; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VoiceTime(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.VoiceTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VoiceTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for SingelModel; luaL_checkboolean requires a real boolean, so 1 or "true" raises a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SingelModel(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SingelModel = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SingelModel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for RuleType; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RuleType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RuleType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RuleType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for StageVictoryType; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StageVictoryType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StageVictoryType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StageVictoryType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for StoryType; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StoryType(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StoryType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StoryType on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Time; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Time(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Time = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Time on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for FishNum; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FishNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.FishNum = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FishNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for LinkNum; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LinkNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LinkNum = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LinkNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for PropNum; the number is truncated to an int and written to the member directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PropNum(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PropNum = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PropNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for CanCreateFish; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanCreateFish(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CanCreateFish = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CanCreateFish on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsTargetAdd; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsTargetAdd(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsTargetAdd = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsTargetAdd on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for RollTargetIsVictory; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RollTargetIsVictory(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RollTargetIsVictory = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RollTargetIsVictory on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsCanUseProp; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsCanUseProp(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsCanUseProp = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsCanUseProp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsUsePropInBag; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsUsePropInBag(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsUsePropInBag = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUsePropInBag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsAddInfectJudge; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsAddInfectJudge(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsAddInfectJudge = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsAddInfectJudge on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsOfficial; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOfficial(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsOfficial = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsOfficial on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsDefaultMotif; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsDefaultMotif(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsDefaultMotif = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsDefaultMotif on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Blocks; CheckObject raises a Lua error unless index 2 holds a C# List of Block,
	/// such as one read from another stage's Blocks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Blocks(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.Block> arg0 = (System.Collections.Generic.List<Core.Objects.Block>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.Block>));
			obj.Blocks = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Blocks on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for DropBlocks; index 2 must be a C# List of DropBlock.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DropBlocks(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.DropBlock> arg0 = (System.Collections.Generic.List<Core.Objects.DropBlock>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.DropBlock>));
			obj.DropBlocks = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropBlocks on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Targets1; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.Targets1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Targets2; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.Targets2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Items; index 2 must be a C# Dictionary of int to int, and values of other types
	/// raise a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Items(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.Dictionary<int, int> arg0 = (System.Collections.Generic.Dictionary<int, int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
			obj.Items = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Items on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for PropChests; index 2 must be a C# List of PropChest.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PropChests(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.PropChest> arg0 = (System.Collections.Generic.List<Core.Objects.PropChest>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.PropChest>));
			obj.PropChests = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PropChests on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ARollTargets; index 2 must be a C# List of TG_RollTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ARollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.ARollTargets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ARollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for BRollTargets; index 2 must be a C# List of TG_RollTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BRollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.BRollTargets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for AutoRollTargets; index 2 must be a C# List of TG_RollTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AutoRollTargets(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_RollTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_RollTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_RollTarget>));
			obj.AutoRollTargets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoRollTargets on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Caterpillars; index 2 must be a C# List of TG_Caterpillar.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Caterpillars(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_Caterpillar> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Caterpillar>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Caterpillar>));
			obj.Caterpillars = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Caterpillars on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for SetColorNumElement; index 2 must be a C# List of int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SetColorNumElement(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.SetColorNumElement = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SetColorNumElement on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ItemMotifs; index 2 must be a C# List of TG_ItemMotif.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemMotifs(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_ItemMotif> arg0 = (System.Collections.Generic.List<Core.Objects.TG_ItemMotif>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_ItemMotif>));
			obj.ItemMotifs = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ItemMotifs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsChangeedDropStage; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsChangeedDropStage(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsChangeedDropStage = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsChangeedDropStage on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TempXC_Targets1; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TempXC_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.TempXC_Targets1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempXC_Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TempSJ_Targets1; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TempSJ_Targets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.TempSJ_Targets1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempSJ_Targets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TempXC_Targets2; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TempXC_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.TempXC_Targets2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempXC_Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TempSJ_Targets2; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TempSJ_Targets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.TempSJ_Targets2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TempSJ_Targets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for DefaultItemMotifs; index 2 must be a C# List of TG_ItemMotif.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefaultItemMotifs(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_ItemMotif> arg0 = (System.Collections.Generic.List<Core.Objects.TG_ItemMotif>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_ItemMotif>));
			obj.DefaultItemMotifs = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DefaultItemMotifs on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for MotifTextures; index 2 must be a C# List of string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MotifTextures(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.MotifTextures = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifTextures on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for eggsList; index 2 must be a C# List of int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eggsList(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.eggsList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index eggsList on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ChallenageId, read with tolua_checkint64 to keep all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChallenageId(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.ChallenageId = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChallenageId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ChallenageKey, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChallenageKey(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ChallenageKey = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChallenageKey on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsSubmitShop; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSubmitShop(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsSubmitShop = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSubmitShop on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsSubmitPKShop; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSubmitPKShop(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsSubmitPKShop = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSubmitPKShop on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsStepLimit; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsStepLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsStepLimit = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsStepLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsTimeLimit; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsTimeLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsTimeLimit = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsTimeLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for the IsConditionLimit member; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsConditionLimit(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsConditionLimit = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsConditionLimit on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsElementLimit1; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsElementLimit1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsElementLimit1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsElementLimit2; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsElementLimit2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsElementLimit2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsElementLimit2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for IsLimitUsePropCount; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLimitUsePropCount(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsLimitUsePropCount = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsLimitUsePropCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Step; the number is truncated to an int, so 30.5 stores 30.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Step(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Step = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Step on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for TimeLimitLength; the number is truncated to an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TimeLimitLength(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TimeLimitLength = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimeLimitLength on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ALimitTargets1; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ALimitTargets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ALimitTargets1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for BLimitTargets1; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BLimitTargets1(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.BLimitTargets1 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BLimitTargets1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for ALimitTargets2; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ALimitTargets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.ALimitTargets2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ALimitTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for BLimitTargets2; index 2 must be a C# List of TG_TaskTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BLimitTargets2(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_TaskTarget> arg0 = (System.Collections.Generic.List<Core.Objects.TG_TaskTarget>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_TaskTarget>));
			obj.BLimitTargets2 = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BLimitTargets2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for the IsSyncCollectTarget member; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSyncCollectTarget(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsSyncCollectTarget = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSyncCollectTarget on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for DropModel; requires a real boolean at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DropModel(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DropModel = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropModel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for DropModels; index 2 must be a C# List of int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DropModels(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			obj.DropModels = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropModels on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for MotifGroupId, read with tolua_checkint64 to keep all 64 bits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MotifGroupId(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.MotifGroupId = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifGroupId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for MotifGroupName, read with ToLua.CheckString at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MotifGroupName(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MotifGroupName = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MotifGroupName on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for Belts; index 2 must be a C# List of TG_Belt. As with every setter here, a nil
	/// receiver yields the "attempt to index Belts on a nil value" message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Belts(IntPtr L) {
		object o = null;

		try {
			o = ToLua.ToObject(L, 1);
			Core.Objects.TG_Stage obj = (Core.Objects.TG_Stage)o;
			System.Collections.Generic.List<Core.Objects.TG_Belt> arg0 = (System.Collections.Generic.List<Core.Objects.TG_Belt>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Core.Objects.TG_Belt>));
			obj.Belts = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Belts on a nil value" : e.Message);
		}
	}
}
