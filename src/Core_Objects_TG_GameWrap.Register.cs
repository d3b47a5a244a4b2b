/*
 * Registers TG_Game with the ToLua runtime so that Lua scripts can create game objects, call their
 * methods and read or write their fields by name. Register opens a class table for TG_Game, fills
 * it with function entries and field accessors that all point at static wrapper members of this
 * partial class, and then closes the table. Each Lua name is bound to one wrapper; a script
 * calling `game:Update()` or reading `game.AScore` reaches C# only through these entries. Every
 * registration call has to happen between BeginClass and EndClass, because they all write into the
 * class table that BeginClass opened.
 */
using System;
using Core.Objects;
using LuaInterface;

public partial class Core_Objects_TG_GameWrap
{
	/// <summary>
	/// Takes the LuaState whose registry receives the class. The Lua-visible names are the string
	/// literals below, not the C# identifiers. Renaming a wrapper method therefore only needs the
	/// second argument changed, while changing a string changes what scripts must call. Strings are
	/// kept exactly as scripts use them, including their spelling.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table for TG_Game and declares object as its base type, so lookups that
		// miss here fall back to what ToLua registers for System.Object. This must come before any
		// RegFunction or RegVar call, since those add entries to the table opened here.
		L.BeginClass(typeof(TG_Game), typeof(object));
		L.RegFunction("SetDropDelay", SetDropDelay);
		L.RegFunction("SaveStageStoryData", SaveStageStoryData);
		// Create, CreateGame, Release, Init and Destroy are only bound here under their own names.
		// Nothing in this registration orders them; any required call sequence is enforced inside
		// the wrappers or by the scripts.
		L.RegFunction("Create", Create);
		L.RegFunction("CreateGame", CreateGame);
		L.RegFunction("Release", Release);
		L.RegFunction("Init", Init);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("GetBeltsDoorDirection", GetBeltsDoorDirection);
		L.RegFunction("GetBeltsItem", GetBeltsItem);
		L.RegFunction("GetIsAutoRollTarget", GetIsAutoRollTarget);
		L.RegFunction("GetIsGoalRollTarget", GetIsGoalRollTarget);
		L.RegFunction("GetAutoRollTargets", GetAutoRollTargets);
		L.RegFunction("GetARollTargets", GetARollTargets);
		L.RegFunction("GetATaskTargets", GetATaskTargets);
		L.RegFunction("GetBTaskTargets", GetBTaskTargets);
		L.RegFunction("GetBRollTargets", GetBRollTargets);
		L.RegFunction("GetADefeatTaskTargets", GetADefeatTaskTargets);
		L.RegFunction("GetBDefeatTaskTargets", GetBDefeatTaskTargets);
		L.RegFunction("InitChooseProp", InitChooseProp);
		L.RegFunction("InitChargeProp", InitChargeProp);
		L.RegFunction("GetPeapitsItemBlockId", GetPeapitsItemBlockId);
		// Update and the surplus-time entries that follow are exposed as plain functions. Lua
		// scripts drive them through the same table as every other member, so the registration
		// order carries no meaning at run time.
		L.RegFunction("Update", Update);
		L.RegFunction("UpdateSurplusTime", UpdateSurplusTime);
		L.RegFunction("SetSurplusTime", SetSurplusTime);
		L.RegFunction("GetSurplusTime", GetSurplusTime);
		L.RegFunction("GetGameUesdTime", GetGameUesdTime);
		// The Do* entries from here on bind the player actions and game-flow steps under their Lua
		// names. Scripts call them with method syntax on a TG_Game instance or as static calls,
		// depending on how each wrapper reads its first argument.
		L.RegFunction("DoPlayerLogin", DoPlayerLogin);
		L.RegFunction("DoPlayerLogoff", DoPlayerLogoff);
		L.RegFunction("DoExchange", DoExchange);
		L.RegFunction("DoSwapItem", DoSwapItem);
		L.RegFunction("DoUseTools", DoUseTools);
		L.RegFunction("DoRetireRace", DoRetireRace);
		L.RegFunction("DoForceWin", DoForceWin);
		L.RegFunction("GetAiMoveIndex", GetAiMoveIndex);
		L.RegFunction("CheckPositionItemIsNone", CheckPositionItemIsNone);
		// Names that start with a lowercase letter, such as doBeginGame, are registered with that
		// exact case. Lua table keys are case-sensitive, so a script must match it.
		L.RegFunction("doBeginGame", doBeginGame);
		L.RegFunction("doJumpGame_Roll", doJumpGame_Roll);
		L.RegFunction("DoFinishRound", DoFinishRound);
		L.RegFunction("doCheckPlayerPkLink", doCheckPlayerPkLink);
		L.RegFunction("doCheckGameFinish", doCheckGameFinish);
		L.RegFunction("DoCheckGameStatus", DoCheckGameStatus);
		L.RegFunction("FinishTimeLimitGame", FinishTimeLimitGame);
		L.RegFunction("DoAddMark", DoAddMark);
		L.RegFunction("DoIceFlow", DoIceFlow);
		L.RegFunction("DoVenomInfect", DoVenomInfect);
		L.RegFunction("DoVenonatMove", DoVenonatMove);
		L.RegFunction("RemoveCaterpillar", RemoveCaterpillar);
		L.RegFunction("AddCaterpillar", AddCaterpillar);
		L.RegFunction("FindBlack", FindBlack);
		L.RegFunction("FindGold", FindGold);
		L.RegFunction("FindHorEffect", FindHorEffect);
		L.RegFunction("FindVelEffect", FindVelEffect);
		L.RegFunction("FindBirdEffect", FindBirdEffect);
		L.RegFunction("CheckBird", CheckBird);
		// The SpecialExplode* group is registered as separate names, one per explosion kind.
		// Adding a new kind means writing a wrapper and adding one RegFunction line here, or Lua
		// cannot see it.
		L.RegFunction("SpecialExplodeTriangle", SpecialExplodeTriangle);
		L.RegFunction("SpecialExplodeCross", SpecialExplodeCross);
		L.RegFunction("SpecialExplodeVertical", SpecialExplodeVertical);
		L.RegFunction("SpecialExplodeHorizonal", SpecialExplodeHorizonal);
		L.RegFunction("SpecialExplodeBird", SpecialExplodeBird);
		L.RegFunction("SpecialExplodeSuperHV", SpecialExplodeSuperHV);
		L.RegFunction("SpecialExplodeSuperGHV", SpecialExplodeSuperGHV);
		L.RegFunction("SpecialExplodeBlack", SpecialExplodeBlack);
		L.RegFunction("SpecialExplodeSuperBHV", SpecialExplodeSuperBHV);
		L.RegFunction("SpecialExplodeSuperBG", SpecialExplodeSuperBG);
		L.RegFunction("SpecialExplodeSuperBB", SpecialExplodeSuperBB);
		L.RegFunction("SpecialExplodeSuperBBIRD", SpecialExplodeSuperBBIRD);
		L.RegFunction("BirdMoveOverCallback", BirdMoveOverCallback);
		L.RegFunction("BulletMoveCallbackAtItem", BulletMoveCallbackAtItem);
		L.RegFunction("BulletMoveCallbackExplode", BulletMoveCallbackExplode);
		L.RegFunction("CreateNormalItemAndInsert", CreateNormalItemAndInsert);
		L.RegFunction("CreateNoneItemAndInsert", CreateNoneItemAndInsert);
		L.RegFunction("CreateNoneIceAndInsert", CreateNoneIceAndInsert);
		L.RegFunction("CreateNoneMeshAndInsert", CreateNoneMeshAndInsert);
		L.RegFunction("CreateNoneCloudAndInsert", CreateNoneCloudAndInsert);
		// The explosion and board-layer entries (DoExplode through DoItemExtendEffect) are
		// independent functions. Registering them does not chain them; any order between them
		// comes from the wrappers or scripts.
		L.RegFunction("DoExplode", DoExplode);
		L.RegFunction("DoAroundDetonate", DoAroundDetonate);
		L.RegFunction("DoItemAroundDetonate", DoItemAroundDetonate);
		L.RegFunction("DoIceExplode", DoIceExplode);
		L.RegFunction("DoMeshExplode", DoMeshExplode);
		L.RegFunction("DoVenomExplode", DoVenomExplode);
		L.RegFunction("DoGemExplode", DoGemExplode);
		L.RegFunction("DoVenonatExplode", DoVenonatExplode);
		L.RegFunction("DoCloudExplode", DoCloudExplode);
		L.RegFunction("DoEggExplode", DoEggExplode);
		L.RegFunction("DoToolBoxExplode", DoToolBoxExplode);
		L.RegFunction("DoMagicStoneExplode", DoMagicStoneExplode);
		L.RegFunction("DoCheck2FloorExplode", DoCheck2FloorExplode);
		L.RegFunction("DoItemExtendEffect", DoItemExtendEffect);
		L.RegFunction("doChuanRanLogic", doChuanRanLogic);
		L.RegFunction("RandomExchangeAllItem", RandomExchangeAllItem);
		L.RegFunction("GetNormalBlockIndex", GetNormalBlockIndex);
		L.RegFunction("GetMinIndex", GetMinIndex);
		L.RegFunction("GetCanFillPos", GetCanFillPos);
		L.RegFunction("RandomAllItem", RandomAllItem);
		L.RegFunction("DoCheckTaskTarget", DoCheckTaskTarget);
		// The Swap* entries each bind one layer-specific swap wrapper. Lua picks the layer by
		// calling the matching name.
		L.RegFunction("SwapButton", SwapButton);
		L.RegFunction("SwapItem", SwapItem);
		L.RegFunction("SwapIce", SwapIce);
		L.RegFunction("SwapCloud", SwapCloud);
		L.RegFunction("SwapMesh", SwapMesh);
		L.RegFunction("SwapRailing", SwapRailing);
		L.RegFunction("SwapBlock", SwapBlock);
		L.RegFunction("DoCaterpillarBeCatched", DoCaterpillarBeCatched);
		L.RegFunction("DoCaterpillarFlee", DoCaterpillarFlee);
		L.RegFunction("CaterpillarValidAroundBody", CaterpillarValidAroundBody);
		// The eight neighbour getters, GetLeftItem through GetBottomRightItem, are registered as
		// separate functions rather than one function with a direction argument.
		L.RegFunction("GetLeftItem", GetLeftItem);
		L.RegFunction("GetRightItem", GetRightItem);
		L.RegFunction("GetTopItem", GetTopItem);
		L.RegFunction("GetTopLeftItem", GetTopLeftItem);
		L.RegFunction("GetTopRightItem", GetTopRightItem);
		L.RegFunction("GetBottomItem", GetBottomItem);
		L.RegFunction("GetBottomLeftItem", GetBottomLeftItem);
		L.RegFunction("GetBottomRightItem", GetBottomRightItem);
		L.RegFunction("GetIndexByPos", GetIndexByPos);
		L.RegFunction("GetInfectByIndex", GetInfectByIndex);
		L.RegFunction("GetInfectByPos", GetInfectByPos);
		L.RegFunction("GetEffectValue", GetEffectValue);
		L.RegFunction("GetRandom", GetRandom);
		// StartAi and TestRobotStartAi are distinct Lua names bound to distinct wrappers, so a
		// script has to call the one it means.
		L.RegFunction("StartAi", StartAi);
		L.RegFunction("TestRobotStartAi", TestRobotStartAi);
		// The A/B pairs here and below expose the same query once per side. Lua chooses the side
		// by name rather than by passing a player argument.
		L.RegFunction("GetACanUsePropCount", GetACanUsePropCount);
		L.RegFunction("GetBCanUsePropCount", GetBCanUsePropCount);
		L.RegFunction("GetFreePropsAIDs", GetFreePropsAIDs);
		L.RegFunction("GetFreePropsBIDs", GetFreePropsBIDs);
		L.RegFunction("GetAFreePropsNum", GetAFreePropsNum);
		L.RegFunction("GetBFreePropsNum", GetBFreePropsNum);
		L.RegFunction("GetChargePropsAIDs", GetChargePropsAIDs);
		L.RegFunction("GetChargePropsBIDs", GetChargePropsBIDs);
		L.RegFunction("GetAChargePropsNum", GetAChargePropsNum);
		L.RegFunction("GetBChargePropsNum", GetBChargePropsNum);
		L.RegFunction("GetStagePropsIDs", GetStagePropsIDs);
		L.RegFunction("GetPropBuyableTimes", GetPropBuyableTimes);
		L.RegFunction("GetAUsedPropCount", GetAUsedPropCount);
		L.RegFunction("GetBUsedPropCount", GetBUsedPropCount);
		L.RegFunction("GetAChuanranProgress", GetAChuanranProgress);
		L.RegFunction("IsARound", IsARound);
		L.RegFunction("AddScore", AddScore);
		L.RegFunction("PrintBlockId", PrintBlockId);
		L.RegFunction("PrintMarked", PrintMarked);
		L.RegFunction("GetGameStatus", GetGameStatus);
		L.RegFunction("IsTarget", IsTarget);
		L.RegFunction("CheckAddMark", CheckAddMark);
		L.RegFunction("CheckIsBlackTarget", CheckIsBlackTarget);
		L.RegFunction("CheckCellVerticalFallDown", CheckCellVerticalFallDown);
		L.RegFunction("CheckCellFallDown", CheckCellFallDown);
		L.RegFunction("CheckCellCouldMove", CheckCellCouldMove);
		L.RegFunction("CheckCanDropIn", CheckCanDropIn);
		L.RegFunction("CheckCanSildeRigh", CheckCanSildeRigh);
		L.RegFunction("CheckCanSildeLeft", CheckCanSildeLeft);
		L.RegFunction("CheckCellThrough", CheckCellThrough);
		L.RegFunction("CheckFlowIce", CheckFlowIce);
		L.RegFunction("CheckVenom", CheckVenom);
		L.RegFunction("CheckExistBirthPos", CheckExistBirthPos);
		L.RegFunction("CheckHasHighItems", CheckHasHighItems);
		L.RegFunction("CheckNustIsInvalid", CheckNustIsInvalid);
		L.RegFunction("CheckPkLink", CheckPkLink);
		L.RegFunction("CheckIsBirthPos", CheckIsBirthPos);
		L.RegFunction("CheckHasCollectTarget", CheckHasCollectTarget);
		L.RegFunction("CheckHasNotAdvanceEndBlock", CheckHasNotAdvanceEndBlock);
		L.RegFunction("CheckHasBlockIdInGame", CheckHasBlockIdInGame);
		L.RegFunction("CheckHasBlockIdInRoll", CheckHasBlockIdInRoll);
		L.RegFunction("CheckHasBlockIdInDrop", CheckHasBlockIdInDrop);
		L.RegFunction("IsCanSwap", IsCanSwap);
		L.RegFunction("IsCanRandomExchange", IsCanRandomExchange);
		L.RegFunction("IsCanRandomTransform", IsCanRandomTransform);
		L.RegFunction("IsCanExchange", IsCanExchange);
		L.RegFunction("IsCanUseTools", IsCanUseTools);
		L.RegFunction("IsInfectMode", IsInfectMode);
		L.RegFunction("GetSelfInfect", GetSelfInfect);
		L.RegFunction("GetEnemyInfect", GetEnemyInfect);
		L.RegFunction("OnChangeItemColor", OnChangeItemColor);
		L.RegFunction("IsInBulletChangeEffects", IsInBulletChangeEffects);
		L.RegFunction("GetRandomBaseColor", GetRandomBaseColor);
		L.RegFunction("GetCanChangeRandomBaseColor", GetCanChangeRandomBaseColor);
		L.RegFunction("getDeafaultTargetScore", getDeafaultTargetScore);
		// The Handle* entries are registered next to the On* and Do* variants of similar actions,
		// but each is a separate binding. Calling one from Lua does not call the others unless its
		// wrapper does so.
		L.RegFunction("HandleDoExchange", HandleDoExchange);
		L.RegFunction("HandleUseTools", HandleUseTools);
		L.RegFunction("HandleRetireRace", HandleRetireRace);
		L.RegFunction("HandleForceWin", HandleForceWin);
		L.RegFunction("HandleChooseProp", HandleChooseProp);
		L.RegFunction("HandleChangeRound", HandleChangeRound);
		L.RegFunction("HandleBuyProps", HandleBuyProps);
		L.RegFunction("GameTimerDisponse", GameTimerDisponse);
		L.RegFunction("GetDropPathOrigin", GetDropPathOrigin);
		L.RegFunction("OnAiDoExchange", OnAiDoExchange);
		L.RegFunction("OnAiDoNoHaveTime", OnAiDoNoHaveTime);
		L.RegFunction("PlayBlackEffect", PlayBlackEffect);
		L.RegFunction("PlayEffect", PlayEffect);
		// StartPlayBack/FinishPlayBack and StartReplay/FinishReplay are two separate start/finish
		// pairs with their own wrappers.
		L.RegFunction("StartPlayBack", StartPlayBack);
		L.RegFunction("FinishPlayBack", FinishPlayBack);
		L.RegFunction("StartReplay", StartReplay);
		L.RegFunction("FinishReplay", FinishReplay);
		L.RegFunction("RefreshEggItem", RefreshEggItem);
		L.RegFunction("RefreshGiftItem", RefreshGiftItem);
		L.RegFunction("RefreshItemIce", RefreshItemIce);
		L.RegFunction("RefreshItemFlowIce", RefreshItemFlowIce);
		L.RegFunction("RefreshToolBoxHitTimes", RefreshToolBoxHitTimes);
		L.RegFunction("RefreshToolBoxProp", RefreshToolBoxProp);
		L.RegFunction("RefreshCloudItem", RefreshCloudItem);
		L.RegFunction("GetToolBoxItem", GetToolBoxItem);
		L.RegFunction("GetIsARollTarget", GetIsARollTarget);
		L.RegFunction("GetIsBRollTarget", GetIsBRollTarget);
		L.RegFunction("GetATargets", GetATargets);
		L.RegFunction("GetATarget", GetATarget);
		L.RegFunction("GetBTargets", GetBTargets);
		L.RegFunction("GetBTarget", GetBTarget);
		L.RegFunction("CheckCanUseTools", CheckCanUseTools);
		L.RegFunction("GetRollBackItemID", GetRollBackItemID);
		L.RegFunction("GetRollBackInfect", GetRollBackInfect);
		L.RegFunction("GetEggLevel", GetEggLevel);
		L.RegFunction("GiftDecreateLayer", GiftDecreateLayer);
		L.RegFunction("IceDecreateLayer", IceDecreateLayer);
		L.RegFunction("CloudDecreateLayer", CloudDecreateLayer);
		L.RegFunction("OnHandleUseProp", OnHandleUseProp);
		L.RegFunction("OnHandleBuyProps", OnHandleBuyProps);
		L.RegFunction("OnHandleFinishRound", OnHandleFinishRound);
		L.RegFunction("GetGameLogicsCount", GetGameLogicsCount);
		L.RegFunction("ShowPlayerCombo", ShowPlayerCombo);
		L.RegFunction("ExistUseToolTimes", ExistUseToolTimes);
		L.RegFunction("APlayerCompleteTaskNum", APlayerCompleteTaskNum);
		L.RegFunction("BPlayerCompleteTaskNum", BPlayerCompleteTaskNum);
		L.RegFunction("GetLastGameLogicType", GetLastGameLogicType);
		L.RegFunction("IsCompleteRollTask", IsCompleteRollTask);
		L.RegFunction("CheckNotIsSendRoundFinish", CheckNotIsSendRoundFinish);
		// Binds the Lua constructor: `TG_Game.New(...)` in a script runs
		// _CreateCore_Objects_TG_Game, which builds the C# instance and pushes it to Lua.
		L.RegFunction("New", _CreateCore_Objects_TG_Game);
		// Sets the __tostring metamethod, so Lua's tostring(game) goes through ToLua.op_ToString
		// to the object's ToString result instead of printing a bare userdata address.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar exposes a field or property through a getter and a setter wrapper. Reading
		// `game.Version` in Lua calls get_Version, and assigning it calls set_Version.
		L.RegVar("Version", get_Version, set_Version);
		L.RegVar("PreTick", get_PreTick, set_PreTick);
		L.RegVar("logger", get_logger, set_logger);
		L.RegVar("handle", get_handle, set_handle);
		// Board collections such as Items, Ices and Meshs are exposed as whole values through
		// their accessors. Whether Lua gets the live object or a converted copy depends on how the
		// getter pushes it.
		L.RegVar("Items", get_Items, set_Items);
		L.RegVar("Buttons", get_Buttons, set_Buttons);
		L.RegVar("Ices", get_Ices, set_Ices);
		L.RegVar("Meshs", get_Meshs, set_Meshs);
		L.RegVar("Clouds", get_Clouds, set_Clouds);
		L.RegVar("Railings", get_Railings, set_Railings);
		L.RegVar("Markeds", get_Markeds, set_Markeds);
		L.RegVar("GameLogics", get_GameLogics, set_GameLogics);
		L.RegVar("AScore", get_AScore, set_AScore);
		L.RegVar("BScore", get_BScore, set_BScore);
		L.RegVar("AChuanran", get_AChuanran, set_AChuanran);
		L.RegVar("BChuanran", get_BChuanran, set_BChuanran);
		L.RegVar("AStepNum", get_AStepNum, set_AStepNum);
		L.RegVar("BStepNum", get_BStepNum, set_BStepNum);
		L.RegVar("AUsedStepNum", get_AUsedStepNum, set_AUsedStepNum);
		L.RegVar("BUsedStepNum", get_BUsedStepNum, set_BUsedStepNum);
		L.RegVar("AChoosedProp", get_AChoosedProp, set_AChoosedProp);
		L.RegVar("BChoosedProp", get_BChoosedProp, set_BChoosedProp);
		L.RegVar("AProps", get_AProps, set_AProps);
		L.RegVar("BProps", get_BProps, set_BProps);
		L.RegVar("AsyncEffectParams", get_AsyncEffectParams, set_AsyncEffectParams);
		L.RegVar("ATaskTargets", get_ATaskTargets, set_ATaskTargets);
		L.RegVar("BTaskTargets", get_BTaskTargets, set_BTaskTargets);
		L.RegVar("ADefeatTaskTargets1", get_ADefeatTaskTargets1, set_ADefeatTaskTargets1);
		L.RegVar("BDefeatTaskTargets1", get_BDefeatTaskTargets1, set_BDefeatTaskTargets1);
		L.RegVar("ADefeatTaskTargets2", get_ADefeatTaskTargets2, set_ADefeatTaskTargets2);
		L.RegVar("BDefeatTaskTargets2", get_BDefeatTaskTargets2, set_BDefeatTaskTargets2);
		L.RegVar("ARollTargets", get_ARollTargets, set_ARollTargets);
		L.RegVar("BRollTargets", get_BRollTargets, set_BRollTargets);
		L.RegVar("AutoRollTargets", get_AutoRollTargets, set_AutoRollTargets);
		L.RegVar("PropChests", get_PropChests, set_PropChests);
		L.RegVar("isChange", get_isChange, set_isChange);
		L.RegVar("isCombo", get_isCombo, set_isCombo);
		L.RegVar("isAFirst", get_isAFirst, set_isAFirst);
		L.RegVar("isFinishDrop", get_isFinishDrop, set_isFinishDrop);
		L.RegVar("isDetonatedVemon", get_isDetonatedVemon, set_isDetonatedVemon);
		L.RegVar("MaxdropDelay", get_MaxdropDelay, set_MaxdropDelay);
		L.RegVar("rollingTime", get_rollingTime, set_rollingTime);
		L.RegVar("Caterpillars", get_Caterpillars, set_Caterpillars);
		L.RegVar("Belts", get_Belts, set_Belts);
		L.RegVar("StageItemIdDic", get_StageItemIdDic, set_StageItemIdDic);
		L.RegVar("DropModels", get_DropModels, set_DropModels);
		// IsClient and IsServer are separate writable fields, so Lua can set each one on its own.
		L.RegVar("IsClient", get_IsClient, set_IsClient);
		L.RegVar("IsServer", get_IsServer, set_IsServer);
		L.RegVar("IsNeedCheckMoved", get_IsNeedCheckMoved, set_IsNeedCheckMoved);
		L.RegVar("IsPlayBack", get_IsPlayBack, set_IsPlayBack);
		L.RegVar("IsReplay", get_IsReplay, set_IsReplay);
		L.RegVar("IsDetonateBlackHole", get_IsDetonateBlackHole, set_IsDetonateBlackHole);
		L.RegVar("curRoundHasBlack", get_curRoundHasBlack, set_curRoundHasBlack);
		L.RegVar("RowNum", get_RowNum, set_RowNum);
		L.RegVar("ColNum", get_ColNum, set_ColNum);
		L.RegVar("MaxIndex", get_MaxIndex, set_MaxIndex);
		L.RegVar("Initing", get_Initing, set_Initing);
		L.RegVar("AplayerId", get_AplayerId, set_AplayerId);
		L.RegVar("BplayerId", get_BplayerId, set_BplayerId);
		L.RegVar("Aonline", get_Aonline, set_Aonline);
		L.RegVar("Bonline", get_Bonline, set_Bonline);
		L.RegVar("AofflineTick", get_AofflineTick, set_AofflineTick);
		L.RegVar("BofflineTick", get_BofflineTick, set_BofflineTick);
		L.RegVar("VictoryType", get_VictoryType, set_VictoryType);
		// m_Status is registered under its member-style name; scripts read and write it with that
		// exact key.
		L.RegVar("m_Status", get_m_Status, set_m_Status);
		L.RegVar("AiLevel", get_AiLevel, set_AiLevel);
		L.RegVar("StageDate", get_StageDate, set_StageDate);
		L.RegVar("RandomSeed", get_RandomSeed, set_RandomSeed);
		L.RegVar("AI", get_AI, set_AI);
		// LeaveStep, mVictoryType and CantRandomAllItem are registered with a null setter, so they
		// are read-only from Lua. Giving one of them a setter requires adding a set_ wrapper and
		// passing it here.
		L.RegVar("LeaveStep", get_LeaveStep, null);
		L.RegVar("mVictoryType", get_mVictoryType, null);
		L.RegVar("CantRandomAllItem", get_CantRandomAllItem, null);
		// Closes the TG_Game class table. Any RegFunction or RegVar placed after this line would
		// no longer target TG_Game.
		L.EndClass();
	}
}
