/*
 * Turns data handed over from Lua into stage and motif objects. A stage can arrive in two forms.
 * Protobuf-encoded bytes are deserialized into a PbTGStage and passed to TG_Stage.Create. A Lua
 * table is instead walked key by key in CreateStage, using the string constants declared at the
 * top of the class. CreateTGMotif does the same kind of table walk for a TG_Motif, and both table
 * readers fill a new PbPlayer from the same author key set only when an Author subtable is
 * present. Scalars go through System.Convert, so a nil scalar becomes 0, false or an empty string,
 * while most list keys must hold tables because their Length is read without a null check.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;
using Core.Objects;
using Msg;
using System.IO;
using ProtoBuf;

/// <summary>
/// Holds no state: every member is either a constant or a static factory, so the factories can be
/// called in any order and from any caller.
/// </summary>
public static class TG_StageHelper
{
    #region LuaKey
    /// <summary>
    /// Key names used to index the Lua tables. Several constants share one string, for example
    /// AuthorID, StageItemMotifId and Id are all "Id", and StageName, AuthorName and Name are all
    /// "Name". They stay distinct only because each is looked up in a different table: the author
    /// subtable, the stage table, an item motif entry or a motif table.
    /// </summary>
    public const string Author = "Author";
    public const string AuthorID = "Id";
    public const string AuthorServerId = "ServerId";
    public const string AuthorCurServerId = "CurServerId";
    public const string AuthorLadderLv = "LadderLv";
    public const string AuthorLadderStar = "LadderStar";
    public const string AuthorState = "State";
    public const string AuthorRank = "Rank";
    public const string AuthorModel = "Model";
    public const string AuthorNationality = "Nationality";
    public const string AuthorName = "Name";
    public const string AuthorAvatar = "Avatar";
    public const string AuthorneedGuild = "NeedGuild";
    public const string StageId = "StageId";
    public const string StageName = "Name";
    public const string StageDec = "Dec";
    public const string StageTextureUrl = "TextureUrl";
    public const string StageVoiceUrl = "VoiceUrl";
    public const string StageMoneyType = "MoneyType";
    public const string StageCost = "Cost";
    public const string StageVoiceTime = "VoiceTime";
    public const string StageVictoryType = "StageVictoryType";
    public const string StageStep = "Step";
    public const string StageTime = "Time";
    public const string StageFishNum = "FishNum";
    public const string StageTimeLimitLength = "TimeLimitLength";
    public const string StageRuleType = "RuleType";
    public const string StoryType = "StoryType";
    public const string StageLinkNum = "LinkNum";
    public const string StagePropNum = "PropNum";
    public const string StageSingelModel = "SingelModel";
    public const string StageIsTimeLimit = "IsTimeLimit";
    public const string StageCanCreateFish = "CanCreateFish";
    public const string StageDropModel = "DropModel";
    public const string StageRollTargetIsVictory = "RollTargetIsVictory";
    public const string StageIsCanUseProp = "IsCanUseProp";
    public const string StageIsUsePropInBag = "IsUsePropInBag";
    public const string StageIsAddInfectJudge = "IsAddInfectJudge";
    public const string StageIsChangeedDropStage = "IsChangeedDropStage";
    public const string StageIsOfficial = "IsOfficial"; //是否官方关卡
    public const string StageIsAddTarget = "IsAddTarget"; //是否触发其它目标增加
    /// <summary>
    /// Targets1 and Targets2 are target lists whose entries are tables read through StageTargetID,
    /// StageTargetTotalNum and StageTargetCurNum ("Target", "Num", "Cur").
    /// </summary>
    public const string StageTargets1 = "Targets1";
    public const string StageTargets2 = "Targets2";
    public const string StageTargetID = "Target";
    public const string StageTargetTotalNum = "Num";
    public const string StageTargetCurNum = "Cur";
    public const string StageBlocks = "Blocks";
    /// <summary>
    /// Id1 to Id7 are the seven integer fields read from every Blocks entry into a Block.
    /// </summary>
    public const string StageId1 = "Id1";
    public const string StageId2 = "Id2";
    public const string StageId3 = "Id3";
    public const string StageId4 = "Id4";
    public const string StageId5 = "Id5";
    public const string StageId6 = "Id6";
    public const string StageId7 = "Id7";
    public const string StageDropBlocks = "DropBlocks";
    public const string StageDropIds = "DropIds";
    public const string StagePropChests = "PropChests";
    /// <summary>
    /// Keys inside one PropChests entry: its index, the paired PropIds/PropNums lists, a separate
    /// PropWeights list, HitTimes and the GetByRamdom flag.
    /// </summary>
    public const string StagePropChestIdx = "Idx";
    public const string StagePropIds = "PropIds";
    public const string StagePropNums = "PropNums";
    public const string StagePropWeights = "PropWeights";
    public const string StageHitTimes = "HitTimes";
    public const string StageGetByRamdom = "GetByRamdom";
    public const string StageCaterpillars = "Caterpillars";
    public const string StageBody = "Body";
    public const string StageItemIds = "ItemIds";
    public const string StageItemNums = "ItemNums";
    public const string StageARollTargets = "ARollTargets";
    /// <summary>
    /// Keys inside one roll-target entry, shared by the ARollTargets, BRollTargets and
    /// AutoRollTargets lists; each entry's Targets list uses the same Target/Num/Cur shape as the
    /// stage targets.
    /// </summary>
    public const string StageRollType = "Type";
    public const string StageRollNum = "RollNum";
    public const string StageRollSerchRow = "SerchRow";
    public const string StageRollIsTargetAdd = "IsTargetAdd";
    public const string StageRollTargets = "Targets";
    public const string StageBRollTargets = "BRollTargets";
    public const string StageAutoRollTargets = "AutoRollTargets";
    public const string StageSetColorNumElement = "SetColorNumElement";
    public const string StageItemMotifs = "ItemMotifs";
    public const string StageItemMotifId = "Id";
    public const string StageItemMotifTexture = "Texture";
    public const string StageChallenageId = "ChallenageId";
    public const string StageChallenageKey = "ChallenageKey";
    public const string StageIsSubmitShop = "IsSubmitShop";
    public const string StageIsSubmitPKShop = "IsSubmitPKShop";
    public const string IsStepLimit = "IsStepLimit";
    public const string IsElementLimit1 = "IsElementLimit1";
    public const string IsElementLimit2 = "IsElementLimit2";
    /// <summary>
    /// Limit target lists; CreateStage fills them in the order ALimitTargets1, BLimitTargets1,
    /// ALimitTargets2, BLimitTargets2, each entry with the Target/Num/Cur shape.
    /// </summary>
    public const string ALimitTargets1 = "ALimitTargets1";
    public const string BLimitTargets1 = "BLimitTargets1";
    public const string ALimitTargets2 = "ALimitTargets2";
    public const string BLimitTargets2 = "BLimitTargets2";
    public const string IsSyncCollectTarget = "IsSyncCollectTarget";
    public const string IsConditionLimit = "IsConditionLimit";
    public const string DropModels = "DropModels";
    public const string IsLimitUsePropCount = "IsLimitUsePropCount";
    public const string MotifGroupId = "MotifGroupId";
    public const string MotifGroupName = "MotifGroupName";
    /// <summary>
    /// Keys of a Belts entry: EnterId and ExitId are narrowed to short, and Bodies is handed over
    /// as a raw Lua table to TG_Belt.AddBodies.
    /// </summary>
    public const string Belts = "Belts";
    public const string EnterId = "EnterId";
    public const string ExitId = "ExitId"; 
    public const string Bodies = "Bodies";
    /// <summary>
    /// Keys read by CreateTGMotif from a motif table; some repeat stage key strings but are looked
    /// up in a different table.
    /// </summary>
    public const string Id = "Id";
    public const string CreateTime = "CreateTime";
    public const string UpdateTime = "UpdateTime";
    public const string Name = "Name";
    public const string TextureUrl = "TextureUrl";
    public const string MotifIntro = "MotifIntro";
    public const string VoiceUrl = "VoiceUrl";
    public const string MoneyType = "MoneyType";
    public const string Cost = "Cost";
    public const string VoiceTime = "VoiceTime";
    public const string Atlases = "Atlases";

    #endregion

    /// <summary>
    /// Decodes a protobuf-encoded stage from the bytes Lua passed in. A null buffer gives null
    /// instead of an exception. Otherwise the result is whatever TG_Stage.Create builds from the
    /// decoded PbTGStage, so which fields end up on the stage is decided by that factory.
    /// </summary>
    public static TG_Stage CreateStage(int id, LuaByteBuffer luaBuffer)
    {
        if (null == luaBuffer)
        {
            return null;
        }
        PbTGStage pbStage;        
  
        // Deserialize reads the message from the stream before Create runs. The using block
        // disposes the stream on return, after the stage has already been built.
        using (MemoryStream stream = new MemoryStream(luaBuffer.buffer))
        {
            // Bytes that are not a valid PbTGStage message make the deserializer throw; nothing
            // here catches it, so the exception reaches the caller.
            pbStage = ProtoBuf.Serializer.Deserialize<PbTGStage>(stream);
            TG_Stage stage = TG_Stage.Create(pbStage);
            return stage;
        }
    }

    /// <summary>
    /// Builds a stage from a Lua table. It starts from TG_Stage.Create(), sets the scalar fields,
    /// and then fills each list in a fixed order. Challenge, publish and author fields come last.
    /// Lists are Lua arrays, walked from 1 up to and including Length, and nil entries in the outer
    /// lists are skipped, so a C# list can be shorter than its Lua length. Every top-level list key
    /// must hold a table: its Length is read at once, and a nil would throw NullReferenceException.
    /// </summary>
    public static TG_Stage CreateStage(LuaTable tableInfo)
    {
        TG_Stage stage = TG_Stage.Create();

        // A nil scalar converts to 0, false or an empty string rather than failing. A value of the
        // wrong kind, such as text that is not a number, makes Convert throw FormatException and
        // aborts the whole build.
        stage.StageId = System.Convert.ToInt64(tableInfo[TG_StageHelper.StageId]);
        stage.Name = System.Convert.ToString(tableInfo[TG_StageHelper.StageName]);
        stage.Dec = System.Convert.ToString(tableInfo[TG_StageHelper.StageDec]);
        stage.TextureUrl = System.Convert.ToString(tableInfo[TG_StageHelper.StageTextureUrl]);
        stage.VoiceUrl = System.Convert.ToString(tableInfo[TG_StageHelper.StageVoiceUrl]);
        // If the Lua side hands over a floating-point number, Convert.ToInt32 rounds it to the
        // nearest integer with ties going to the even neighbour, so 2.5 gives 2 and 3.5 gives 4;
        // it does not truncate.
        stage.MoneyType = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageMoneyType]);
        stage.Cost = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageCost]);
        stage.VoiceTime = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageVoiceTime]);
        stage.StageVictoryType = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageVictoryType]);
        stage.Step = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageStep]);
        stage.Time = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageTime]);
        stage.FishNum = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageFishNum]);
        stage.TimeLimitLength = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageTimeLimitLength]);
        stage.LinkNum = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageLinkNum]);
        stage.PropNum = System.Convert.ToInt32(tableInfo[TG_StageHelper.StagePropNum]);
        stage.RuleType = System.Convert.ToInt32(tableInfo[TG_StageHelper.StageRuleType]);
        stage.StoryType = System.Convert.ToInt32(tableInfo[TG_StageHelper.StoryType]);
        // Convert.ToBoolean turns a nil into false and any nonzero number into true; a string
        // converts only if it reads true or false, otherwise FormatException.
        stage.SingelModel = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageSingelModel]);
        stage.IsTimeLimit = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsTimeLimit]);
        stage.CanCreateFish = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageCanCreateFish]);
        stage.DropModel = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageDropModel]);
        stage.RollTargetIsVictory = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageRollTargetIsVictory]);
        stage.IsCanUseProp = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsCanUseProp]);
        stage.IsUsePropInBag = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsUsePropInBag]);
        stage.IsAddInfectJudge = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsAddInfectJudge]);
        stage.IsChangeedDropStage = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsChangeedDropStage]);
        stage.IsOfficial = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsOfficial]);
        stage.IsTargetAdd = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsAddTarget]);
        stage.IsLimitUsePropCount = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsLimitUsePropCount]);
        //------------motifid
        stage.MotifGroupId = System.Convert.ToInt64(tableInfo[TG_StageHelper.MotifGroupId]);
        // The motif group name is a plain string; a nil gives an empty string, not null.
        stage.MotifGroupName = System.Convert.ToString(tableInfo[TG_StageHelper.MotifGroupName]);
        //-------add belts-------
        LuaTable beltsInfo = (LuaTable)tableInfo[TG_StageHelper.Belts];
        // Belts are read before any target list. Each non-nil entry becomes a new TG_Belt, and the
        // belt's own Bodies subtable is passed to AddBodies unconverted, so that method decides
        // how bodies are parsed.
        LuaTable beltInfo;
        TG_Belt belt;
        for (int i = 1; i <= beltsInfo.Length; i++)
        {
            beltInfo = (LuaTable)beltsInfo[i];
            if (beltInfo != null)
            {
                belt = new TG_Belt();
                // ToInt16 narrows the ids to short, so an id outside -32768..32767 throws
                // OverflowException instead of wrapping.
                belt.UpdateEnterId( System.Convert.ToInt16(beltInfo[TG_StageHelper.EnterId]));
                belt.UpdateExitId(System.Convert.ToInt16(beltInfo[TG_StageHelper.ExitId]));
                belt.AddBodies((LuaTable)beltInfo[TG_StageHelper.Bodies]);
                stage.Belts.Add(belt);
            }
            beltInfo = null;
        }
        beltsInfo = null;
        //-------add belts-------
        #region LoadTargets1

        LuaTable targetsInfo1 = (LuaTable)tableInfo[TG_StageHelper.ALimitTargets1];
        // ALimitTargets1: each non-nil entry becomes a TG_TaskTarget with Target, Num and Cur
        // copied as integers. The same block is repeated below for BLimitTargets1, ALimitTargets2,
        // BLimitTargets2, Targets1 and Targets2, differing only in the source key and the
        // destination list.
        LuaTable target1;
        TG_TaskTarget targetObj1;

        for (int i = 1; i <= targetsInfo1.Length; i++)
        {
            target1 = (LuaTable)targetsInfo1[i];
            if (null != target1)
            {
                targetObj1 = new TG_TaskTarget();
                // Cur is read from the table as well, not reset to zero, so whatever current count
                // the Lua side holds is carried into the stage.
                targetObj1.Target = System.Convert.ToInt32(target1[TG_StageHelper.StageTargetID]);
                targetObj1.Num = System.Convert.ToInt32(target1[TG_StageHelper.StageTargetTotalNum]);
                targetObj1.Cur = System.Convert.ToInt32(target1[TG_StageHelper.StageTargetCurNum]);
                stage.ALimitTargets1.Add(targetObj1);
            }
            target1 = null;
        }

        targetsInfo1 = null;

        #endregion

        #region LoadBTargets1

        // BLimitTargets1 uses the same entry shape and goes to stage.BLimitTargets1.
        LuaTable bTargetsInfo1 = (LuaTable)tableInfo[TG_StageHelper.BLimitTargets1];
        LuaTable bTarget1;
        TG_TaskTarget bTargetObj1;

        for (int i = 1; i <= bTargetsInfo1.Length; i++)
        {
            bTarget1 = (LuaTable)bTargetsInfo1[i];
            if (null != bTarget1)
            {
                bTargetObj1 = new TG_TaskTarget();
                bTargetObj1.Target = System.Convert.ToInt32(bTarget1[TG_StageHelper.StageTargetID]);
                bTargetObj1.Num = System.Convert.ToInt32(bTarget1[TG_StageHelper.StageTargetTotalNum]);
                bTargetObj1.Cur = System.Convert.ToInt32(bTarget1[TG_StageHelper.StageTargetCurNum]);
                stage.BLimitTargets1.Add(bTargetObj1);
            }
            bTarget1 = null;
        }

        bTargetsInfo1 = null;

        #endregion

        #region LoadTargets2

        // ALimitTargets2 uses the same entry shape and goes to stage.ALimitTargets2.
        LuaTable targetsInfo2 = (LuaTable)tableInfo[TG_StageHelper.ALimitTargets2];
        LuaTable target2;
        TG_TaskTarget targetObj2;

        for (int i = 1; i <= targetsInfo2.Length; i++)
        {
            target2 = (LuaTable)targetsInfo2[i];
            if (null != target2)
            {
                targetObj2 = new TG_TaskTarget();
                targetObj2.Target = System.Convert.ToInt32(target2[TG_StageHelper.StageTargetID]);
                targetObj2.Num = System.Convert.ToInt32(target2[TG_StageHelper.StageTargetTotalNum]);
                targetObj2.Cur = System.Convert.ToInt32(target2[TG_StageHelper.StageTargetCurNum]);
                stage.ALimitTargets2.Add(targetObj2);
            }
            target2 = null;
        }

        targetsInfo2 = null;

        #endregion

        #region LoadBTargets2

        // BLimitTargets2 uses the same entry shape and goes to stage.BLimitTargets2.
        LuaTable bTargetsInfo2 = (LuaTable)tableInfo[TG_StageHelper.BLimitTargets2];
        LuaTable bTarget2;
        TG_TaskTarget bTargetObj2;

        for (int i = 1; i <= bTargetsInfo2.Length; i++)
        {
            bTarget2 = (LuaTable)bTargetsInfo2[i];
            if (null != bTarget2)
            {
                bTargetObj2 = new TG_TaskTarget();
                bTargetObj2.Target = System.Convert.ToInt32(bTarget2[TG_StageHelper.StageTargetID]);
                bTargetObj2.Num = System.Convert.ToInt32(bTarget2[TG_StageHelper.StageTargetTotalNum]);
                bTargetObj2.Cur = System.Convert.ToInt32(bTarget2[TG_StageHelper.StageTargetCurNum]);
                stage.BLimitTargets2.Add(bTargetObj2);
            }
            bTarget2 = null;
        }

        bTargetsInfo2 = null;

        #endregion

        #region LoadDropModels

        LuaTable dropModelsInfo = (LuaTable)tableInfo[TG_StageHelper.DropModels];
        // Drop models are plain integers, not tables. A non-empty list is copied as it is, and a
        // nil entry inside it becomes 0 instead of being skipped. An empty list is replaced by
        // nine zeros. For example, {4, 7} gives [4, 7], but {} gives nine 0 entries, so the list
        // is never left empty.
        if (dropModelsInfo.Length > 0)
        {
            for (int i = 1; i <= dropModelsInfo.Length; i++)
            {
                stage.DropModels.Add(System.Convert.ToInt32(dropModelsInfo[i]));
            }
        }
        else
        {
            for (int i = 0; i < 9; i++)
            {
                stage.DropModels.Add(0);
            }
        }

        dropModelsInfo = null;

        #endregion
        
        #region LoadTargets1

        // Targets1 entries use the same Target/Num/Cur shape and go to stage.Targets1.
        LuaTable targetsInfo = (LuaTable)tableInfo[TG_StageHelper.StageTargets1];
        LuaTable target;
        TG_TaskTarget targetObj;

        for (int i = 1; i <= targetsInfo.Length; i++)
        {
            target = (LuaTable)targetsInfo[i];
            if (null != target)
            {
                targetObj = new TG_TaskTarget();
                targetObj.Target = System.Convert.ToInt32(target[TG_StageHelper.StageTargetID]);
                targetObj.Num = System.Convert.ToInt32(target[TG_StageHelper.StageTargetTotalNum]);
                targetObj.Cur = System.Convert.ToInt32(target[TG_StageHelper.StageTargetCurNum]);
                stage.Targets1.Add(targetObj);
            }
            target = null;
        }

        targetsInfo = null;

        #endregion

        #region LoadTargets2

        // Targets2 entries use the same shape and go to stage.Targets2.
        LuaTable targetsInfo_2 = (LuaTable)tableInfo[TG_StageHelper.StageTargets2];
        LuaTable target2_ = (LuaTable)targetsInfo_2;
        TG_TaskTarget targetObj2_;

        for (int i = 1; i <= targetsInfo_2.Length; i++)
        {
            target2_ = (LuaTable)targetsInfo_2[i];
            if (null != target2_)
            {
                targetObj2_ = new TG_TaskTarget();
                targetObj2_.Target = System.Convert.ToInt32(target2_[TG_StageHelper.StageTargetID]);
                targetObj2_.Num = System.Convert.ToInt32(target2_[TG_StageHelper.StageTargetTotalNum]);
                targetObj2_.Cur = System.Convert.ToInt32(target2_[TG_StageHelper.StageTargetCurNum]);
                stage.Targets2.Add(targetObj2_);
            }
            target2_ = null;
        }

        targetsInfo_2 = null;

        #endregion

        #region LoadBlocks

        // Each non-nil Blocks entry becomes a Block with seven integer ids, appended to
        // stage.Blocks in Lua order, so list position matches the order of the non-nil entries.
        LuaTable blocksInfo = (LuaTable)tableInfo[TG_StageHelper.StageBlocks];
        LuaTable blockInfo;
        Block block;

        for (int i = 1; i <= blocksInfo.Length; i++)
        {
            blockInfo = (LuaTable)blocksInfo[i];
            if (null != blockInfo)
            {
                block = new Block();
                block.Id1 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId1]);
                block.Id2 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId2]);
                block.Id3 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId3]);
                block.Id4 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId4]);
                block.Id5 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId5]);
                block.Id6 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId6]);
                block.Id7 = System.Convert.ToInt32(blockInfo[TG_StageHelper.StageId7]);
                stage.Blocks.Add(block);
                // Only after the block is stored is its Id2 checked. A value from 2311 through
                // 2316 is also passed to AddAggsList, once per such block: three blocks with Id2
                // 2312 make three calls with 2312.
                if (block.Id2 == 2311 || block.Id2 == 2312 || block.Id2 == 2313 || block.Id2 == 2314 || block.Id2 == 2315 || block.Id2 == 2316)
                {
                    stage.AddAggsList(block.Id2);
                }
            }
            blockInfo = null;
        }

        blocksInfo = null;

        #endregion

        #region LoadDropBlocks

        // The inner DropIds table is null-checked here. An entry without DropIds still adds an
        // empty DropBlock, so stage.DropBlocks gets one element per non-nil Lua entry.
        LuaTable dropBlocksInfo = (LuaTable)tableInfo[TG_StageHelper.StageDropBlocks];
        LuaTable dropBlockInfo;
        DropBlock dropBlock;
                
        for (int i = 1; i <= dropBlocksInfo.Length; i++)
        {
            dropBlockInfo = (LuaTable)dropBlocksInfo[i];
            if (null != dropBlockInfo)
            {
                dropBlock = new DropBlock();

                LuaTable dropIdsInfo = (LuaTable)dropBlockInfo[TG_StageHelper.StageDropIds];
                if (null != dropIdsInfo)
                {
                    for (int j = 1; j <= dropIdsInfo.Length; j++)
                    {
                        dropBlock.DropIds.Add(System.Convert.ToInt32(dropIdsInfo[j]));
                    }
                }
                stage.DropBlocks.Add(dropBlock);
            }
            dropBlockInfo = null;
        }

        dropBlocksInfo = null;

        #endregion

        #region LoadPropChests

        LuaTable propChestsInfo = (LuaTable)tableInfo[TG_StageHelper.StagePropChests];
        LuaTable propChestInfo;
        PropChest propChest;

        for (int i = 1; i <= propChestsInfo.Length; i++)
        {
            propChestInfo = (LuaTable)propChestsInfo[i];
            if (null != propChestInfo)
            {
                // Idx is passed to the PropChest constructor and then assigned to Idx again, so
                // Idx ends up equal to the table value whatever the constructor does with it.
                int idx = System.Convert.ToInt32(propChestInfo[TG_StageHelper.StagePropChestIdx]);

                propChest = new PropChest(idx);

                // PropIds, PropNums and PropWeights must all be tables, since each is indexed or
                // has its Length read without a null check.
                LuaTable propIdsInfo = (LuaTable)propChestInfo[TG_StageHelper.StagePropIds];
                LuaTable propNumsInfo = (LuaTable)propChestInfo[TG_StageHelper.StagePropNums];
                LuaTable propWeightsInfo = (LuaTable)propChestInfo[TG_StageHelper.StagePropWeights];

                propChest.Idx = idx;

                // Ids and nums are paired by position, and the count comes from PropIds alone.
                // With three ids and two nums, the third num is nil and Convert turns it into 0;
                // nums beyond the number of ids are ignored.
                for (int j = 1; j <= propIdsInfo.Length; j++)
                {
                    propChest.PropIds.Add(System.Convert.ToInt32(propIdsInfo[j]));
                    propChest.PropNums.Add(System.Convert.ToInt32(propNumsInfo[j]));
                }

                // Weights are read in their own loop over their own length, so the weight list can
                // be longer or shorter than the id list.
                for (int j = 1; j <= propWeightsInfo.Length; j++)
                {
                    propChest.PropWeights.Add(System.Convert.ToInt32(propWeightsInfo[j]));
                }

                propChest.HitTimes = System.Convert.ToInt32(propChestInfo[TG_StageHelper.StageHitTimes]);

                // The random flag is set through SetGetByRamdomState rather than a property; a nil
                // GetByRamdom passes false.
                propChest.SetGetByRamdomState(System.Convert.ToBoolean(propChestInfo[TG_StageHelper.StageGetByRamdom]));

                stage.PropChests.Add(propChest);
            }
            propChestInfo = null;
        }

        propChestsInfo = null;

        #endregion

        #region LoadCaterpillars

        LuaTable caterpillarsInfo = (LuaTable)tableInfo[TG_StageHelper.StageCaterpillars];
        LuaTable caterpillarInfo;
        TG_Caterpillar caterpillar;

        for (int i = 1; i <= caterpillarsInfo.Length; i++)
        {
            caterpillarInfo = (LuaTable)caterpillarsInfo[i];
            if (null != caterpillarInfo)
            {
                // Each caterpillar starts from TG_Caterpillar.Create(null), and its Body is filled
                // in Lua order from the entry's Body list, which must be a table.
                caterpillar = TG_Caterpillar.Create(null);

                LuaTable bodyInfo = (LuaTable)caterpillarInfo[TG_StageHelper.StageBody];
                for (int j = 1; j <= bodyInfo.Length; j++)
                {
                    caterpillar.Body.Add(System.Convert.ToInt32(bodyInfo[j]));
                }
                // The center is the body value at index 1 when there are exactly three parts,
                // otherwise the value at index 2. So {10, 11, 12} centers on 11 and {10, 11, 12,
                // 13, 14} on 12. A body with fewer than three parts has no element at index 2, and
                // the lookup fails.
                int centerIndex = caterpillar.Body.Count != 3 ? 2 : 1;
                // SetCenter receives the body value itself, not its position in the list.
                caterpillar.SetCenter(caterpillar.Body[centerIndex]);
                stage.Caterpillars.Add(caterpillar);
            }
            caterpillarInfo = null;
        }

        caterpillarsInfo = null;

        #endregion

        #region LoadProps

        LuaTable propIdsInfo_ = (LuaTable)tableInfo[TG_StageHelper.StageItemIds];
        LuaTable propNumsInfo_ = (LuaTable)tableInfo[TG_StageHelper.StageItemNums];
        // Item ids and counts are parallel lists read only up to the shorter one: with four ids
        // and three counts, three pairs are added. A position where either side is nil is skipped,
        // not turned into 0.
        for (int i = 1; i <= Math.Min(propIdsInfo_.Length, propNumsInfo_.Length); i++)
        {
            if (null != propIdsInfo_[i] && null != propNumsInfo_[i])
            {
                // The id is the first argument and the count the second, taken from the same Lua
                // position.
                stage.Items.Add(System.Convert.ToInt32(propIdsInfo_[i]), System.Convert.ToInt32(propNumsInfo_[i]));
            }
        }
        propIdsInfo_ = null;
        propNumsInfo_ = null;

        #endregion

        #region LoadARollTargets

        // Each non-nil roll target gets Type, RollNum, SerchRow and IsTargetAdd, then its own
        // Targets list with the Target/Num/Cur shape. The inner entries have no nil skip like the
        // outer list has, so every inner entry and the Targets key itself must be tables.
        LuaTable aRollTargetsInfo = (LuaTable)tableInfo[TG_StageHelper.StageARollTargets];
        LuaTable aRollTargetInfo;
        TG_RollTarget aRollTarget;
        LuaTable aRollTargetTargetsInfo;
        LuaTable aRollTargetTargetInfo;
        TG_TaskTarget aTaskTarget;

        for (int i = 1; i <= aRollTargetsInfo.Length; i++)
        {
            aRollTargetInfo = (LuaTable)aRollTargetsInfo[i];
            if (null != aRollTargetInfo)
            {
                aRollTarget = new TG_RollTarget();
                aRollTarget.Type = System.Convert.ToInt32(aRollTargetInfo[TG_StageHelper.StageRollType]);
                aRollTarget.RollNum = System.Convert.ToInt32(aRollTargetInfo[TG_StageHelper.StageRollNum]);
                aRollTarget.SerchRow = System.Convert.ToInt32(aRollTargetInfo[TG_StageHelper.StageRollSerchRow]);
                aRollTarget.IsTargetAdd = System.Convert.ToBoolean(aRollTargetInfo[TG_StageHelper.StageRollIsTargetAdd]);

                aRollTargetTargetsInfo = (LuaTable)aRollTargetInfo[TG_StageHelper.StageRollTargets];
                for (int j = 1; j <= aRollTargetTargetsInfo.Length; j++)
                {
                    aRollTargetTargetInfo = (LuaTable)aRollTargetTargetsInfo[j];

                    aTaskTarget = new TG_TaskTarget();
                    aTaskTarget.Target = System.Convert.ToInt32(aRollTargetTargetInfo[TG_StageHelper.StageTargetID]);
                    aTaskTarget.Num = System.Convert.ToInt32(aRollTargetTargetInfo[TG_StageHelper.StageTargetTotalNum]);
                    aTaskTarget.Cur = System.Convert.ToInt32(aRollTargetTargetInfo[TG_StageHelper.StageTargetCurNum]);

                    aRollTarget.Targets.Add(aTaskTarget);
                }
                stage.ARollTargets.Add(aRollTarget);
            }
        }

        aRollTargetsInfo = null;

        #endregion

        #region LoadBRollRargets

        // BRollTargets uses the same roll-target shape and goes to stage.BRollTargets.
        LuaTable bRollArgetsInfo = (LuaTable)tableInfo[TG_StageHelper.StageBRollTargets];
        LuaTable bRollTargetInfo;
        TG_RollTarget bRollTarget;
        LuaTable bRollTargetTargetsInfo;
        LuaTable bRollTargetTargetInfo;
        TG_TaskTarget bTaskTarget;

        for (int i = 1; i <= bRollArgetsInfo.Length; i++)
        {
            bRollTargetInfo = (LuaTable)bRollArgetsInfo[i];
            if (null != bRollTargetInfo)
            {
                bRollTarget = new TG_RollTarget();
                bRollTarget.Type = System.Convert.ToInt32(bRollTargetInfo[TG_StageHelper.StageRollType]);
                bRollTarget.RollNum = System.Convert.ToInt32(bRollTargetInfo[TG_StageHelper.StageRollNum]);
                bRollTarget.SerchRow = System.Convert.ToInt32(bRollTargetInfo[TG_StageHelper.StageRollSerchRow]);
                bRollTarget.IsTargetAdd = System.Convert.ToBoolean(bRollTargetInfo[TG_StageHelper.StageRollIsTargetAdd]);

                bRollTargetTargetsInfo = (LuaTable)bRollTargetInfo[TG_StageHelper.StageRollTargets];
                for (int j = 1; j <= bRollTargetTargetsInfo.Length; j++)
                {
                    bRollTargetTargetInfo = (LuaTable)bRollTargetTargetsInfo[j];

                    bTaskTarget = new TG_TaskTarget();
                    bTaskTarget.Target = System.Convert.ToInt32(bRollTargetTargetInfo[TG_StageHelper.StageTargetID]);
                    bTaskTarget.Num = System.Convert.ToInt32(bRollTargetTargetInfo[TG_StageHelper.StageTargetTotalNum]);
                    bTaskTarget.Cur = System.Convert.ToInt32(bRollTargetTargetInfo[TG_StageHelper.StageTargetCurNum]);

                    bRollTarget.Targets.Add(bTaskTarget);
                }
                stage.BRollTargets.Add(bRollTarget);
            }
        }

        bRollArgetsInfo = null;

        #endregion

        #region LoadAutoRollTargets

        // AutoRollTargets uses the same roll-target shape and goes to stage.AutoRollTargets.
        LuaTable autoRollArgetsInfo = (LuaTable)tableInfo[TG_StageHelper.StageAutoRollTargets];
        LuaTable autoRollTargetInfo;
        TG_RollTarget autoRollTarget;
        LuaTable autoRollTargetTargetsInfo;
        LuaTable autoRollTargetTargetInfo;
        TG_TaskTarget autoTaskTarget;

        for (int i = 1; i <= autoRollArgetsInfo.Length; i++)
        {
            autoRollTargetInfo = (LuaTable)autoRollArgetsInfo[i];
            if (null != autoRollTargetInfo)
            {
                autoRollTarget = new TG_RollTarget();
                autoRollTarget.Type = System.Convert.ToInt32(autoRollTargetInfo[TG_StageHelper.StageRollType]);
                autoRollTarget.RollNum = System.Convert.ToInt32(autoRollTargetInfo[TG_StageHelper.StageRollNum]);
                autoRollTarget.SerchRow = System.Convert.ToInt32(autoRollTargetInfo[TG_StageHelper.StageRollSerchRow]);
                autoRollTarget.IsTargetAdd = System.Convert.ToBoolean(autoRollTargetInfo[TG_StageHelper.StageRollIsTargetAdd]);

                autoRollTargetTargetsInfo = (LuaTable)autoRollTargetInfo[TG_StageHelper.StageRollTargets];
                for (int j = 1; j <= autoRollTargetTargetsInfo.Length; j++)
                {
                    autoRollTargetTargetInfo = (LuaTable)autoRollTargetTargetsInfo[j];

                    autoTaskTarget = new TG_TaskTarget();
                    autoTaskTarget.Target = System.Convert.ToInt32(autoRollTargetTargetInfo[TG_StageHelper.StageTargetID]);
                    autoTaskTarget.Num = System.Convert.ToInt32(autoRollTargetTargetInfo[TG_StageHelper.StageTargetTotalNum]);
                    autoTaskTarget.Cur = System.Convert.ToInt32(autoRollTargetTargetInfo[TG_StageHelper.StageTargetCurNum]);

                    autoRollTarget.Targets.Add(autoTaskTarget);
                }
                stage.AutoRollTargets.Add(autoRollTarget);
            }
        }

        autoRollArgetsInfo = null;

        #endregion

        #region LoadSetColorNumElement

        // Color elements are plain integers copied in Lua order; a nil entry becomes 0.
        LuaTable SetColorNumElementList = (LuaTable)tableInfo[TG_StageHelper.StageSetColorNumElement];
        for (int i = 1; i <= SetColorNumElementList.Length; i++)
        {
            stage.SetColorNumElement.Add(System.Convert.ToInt32(SetColorNumElementList[i]));
        }

        SetColorNumElementList = null;

        // When nothing ended up in the list, the defaults 1 through 6 are added. So {} gives [1,
        // 2, 3, 4, 5, 6], while {2, 5} stays [2, 5] with no defaults mixed in.
        if (stage.SetColorNumElement.Count == 0)
        {
            List<int> tempList = new List<int>() { 1, 2, 3, 4, 5, 6 };
            for (int i = 0; i < tempList.Count; i++)
            {
                stage.SetColorNumElement.Add(tempList[i]);
            }
        }
        #endregion

        #region LoadItemMotifInfo

        // Each non-nil ItemMotifs entry yields a TG_ItemMotif with an integer Id and a Texture
        // string. The key constants are written unqualified because the code is inside the class.
        LuaTable itemMotifsInfo = (LuaTable)tableInfo[TG_StageHelper.StageItemMotifs];
        LuaTable itemMotifInfo;
        TG_ItemMotif itemMotif;

        for (int i = 1; i <= itemMotifsInfo.Length; i++)
        {
            itemMotifInfo = (LuaTable)itemMotifsInfo[i];
            if (null != itemMotifInfo)
            {
                itemMotif = new TG_ItemMotif();
                itemMotif.Id = System.Convert.ToInt32(itemMotifInfo[StageItemMotifId]);
                itemMotif.Texture = System.Convert.ToString(itemMotifInfo[StageItemMotifTexture]);
                stage.ItemMotifs.Add(itemMotif);
            }
        } 

        #endregion

        #region rank
        // The challenge id is read as a 64-bit value and the key as a string; IsSubmitShop is read
        // here and IsSubmitPKShop at the start of the next region.
        stage.ChallenageId = System.Convert.ToInt64(tableInfo[TG_StageHelper.StageChallenageId]);
        stage.ChallenageKey = System.Convert.ToString(tableInfo[TG_StageHelper.StageChallenageKey]);

        stage.IsSubmitShop =  System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsSubmitShop]);
       
        #endregion

        #region PublishTTG
        stage.IsSubmitPKShop = System.Convert.ToBoolean(tableInfo[TG_StageHelper.StageIsSubmitPKShop]);

        // Publish and limit flags; a nil or absent key leaves the flag false.
        stage.IsStepLimit = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsStepLimit]);
        stage.IsElementLimit1 = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsElementLimit1]);
        stage.IsElementLimit2 = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsElementLimit2]);
        stage.IsSyncCollectTarget = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsSyncCollectTarget]);

        #region LoadLimit
        stage.IsConditionLimit = System.Convert.ToBoolean(tableInfo[TG_StageHelper.IsConditionLimit]);  
        #endregion

        // Author is the one optional subtable. When it is nil, stage.Author stays as
        // TG_Stage.Create() left it; otherwise a new PbPlayer is assigned and filled, replacing
        // any earlier value.
        LuaTable authorObj = (LuaTable)tableInfo[TG_StageHelper.Author];
        if(authorObj != null)
        {
            stage.Author = new PbPlayer();
            // The author id is read as 64-bit, while server, ladder, state, rank, model and
            // nationality are 32-bit. Name and Avatar are strings and NeedGuild is a flag.
            stage.Author.Id = System.Convert.ToInt64(authorObj[TG_StageHelper.AuthorID]);
            stage.Author.ServerId = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorServerId]);
            stage.Author.CurServerId = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorCurServerId]);
            stage.Author.LadderLv = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorLadderLv]);
            stage.Author.LadderStar = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorLadderStar]);
            stage.Author.State = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorState]);
            stage.Author.Rank = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorRank]);
            stage.Author.Model = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorModel]);
            stage.Author.Nationality = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorNationality]);
            stage.Author.Name = System.Convert.ToString(authorObj[TG_StageHelper.AuthorName]);
            stage.Author.Avatar = System.Convert.ToString(authorObj[TG_StageHelper.AuthorAvatar]);
            stage.Author.NeedGuild = System.Convert.ToBoolean(authorObj[TG_StageHelper.AuthorneedGuild]);
        }
        #endregion

        return stage;
    }

    /// <summary>
    /// Builds a TG_Motif from a Lua table with the same conversions as CreateStage. Scalars go
    /// through System.Convert, Atlases must be a table, and the Author subtable is optional.
    /// </summary>
    public static TG_Motif CreateTGMotif(LuaTable tableInfo)
    {
        TG_Motif tgMotif = TG_Motif.Create();

        tgMotif.Id = System.Convert.ToInt64(tableInfo[TG_StageHelper.Id]);
        // Both times are read as 64-bit integers, so a value past the 32-bit range still fits.
        tgMotif.CreateTime = System.Convert.ToInt64(tableInfo[TG_StageHelper.CreateTime]);
        tgMotif.UpdateTime = System.Convert.ToInt64(tableInfo[TG_StageHelper.UpdateTime]);
        tgMotif.Name = System.Convert.ToString(tableInfo[TG_StageHelper.Name]);
        tgMotif.TextureUrl = System.Convert.ToString(tableInfo[TG_StageHelper.TextureUrl]);
        tgMotif.MotifIntro = System.Convert.ToString(tableInfo[TG_StageHelper.MotifIntro]);
        tgMotif.VoiceUrl = System.Convert.ToString(tableInfo[TG_StageHelper.VoiceUrl]);
        tgMotif.MoneyType = System.Convert.ToInt32(tableInfo[TG_StageHelper.MoneyType]);
        tgMotif.Cost = System.Convert.ToInt32(tableInfo[TG_StageHelper.Cost]);
        tgMotif.VoiceTime = System.Convert.ToInt32(tableInfo[TG_StageHelper.VoiceTime]);

        // Atlases must be a table, since its Length is read directly. Each entry becomes a string,
        // and a nil entry becomes an empty string instead of being skipped, so the list length
        // matches the Lua length.
        LuaTable AtlasesInfo = (LuaTable)tableInfo[TG_StageHelper.Atlases];
        for (int i = 1; i <= AtlasesInfo.Length; i++)
        {            
            tgMotif.Atlases.Add(System.Convert.ToString(AtlasesInfo[i]));
        }

        // Author handling mirrors CreateStage: tgMotif.Author is left as TG_Motif.Create() set it
        // when the key is nil, and replaced by a new PbPlayer otherwise.
        LuaTable authorObj = (LuaTable)tableInfo[TG_StageHelper.Author];
        if (authorObj != null)
        {
            tgMotif.Author = new PbPlayer();
            tgMotif.Author.Id = System.Convert.ToInt64(authorObj[TG_StageHelper.AuthorID]);
            tgMotif.Author.ServerId = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorServerId]);
            tgMotif.Author.CurServerId = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorCurServerId]);
            tgMotif.Author.LadderLv = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorLadderLv]);
            tgMotif.Author.LadderStar = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorLadderStar]);
            tgMotif.Author.State = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorState]);
            tgMotif.Author.Rank = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorRank]);
            tgMotif.Author.Model = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorModel]);
            tgMotif.Author.Nationality = System.Convert.ToInt32(authorObj[TG_StageHelper.AuthorNationality]);
            tgMotif.Author.Name = System.Convert.ToString(authorObj[TG_StageHelper.AuthorName]);
            tgMotif.Author.Avatar = System.Convert.ToString(authorObj[TG_StageHelper.AuthorAvatar]);
            tgMotif.Author.NeedGuild = System.Convert.ToBoolean(authorObj[TG_StageHelper.AuthorneedGuild]);
        }
        return tgMotif;
    }
}
