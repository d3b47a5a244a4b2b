/*
 * Maps each named message kind to a fixed integer code. Each feature area gets its own block of
 * numbers, from 0-11 at the start to 20001-20002 at the end. The ProtoBuf attributes give
 * protobuf-net the schema name of the enum and of every member, so a schema built from these types
 * carries the same names and numbers as the C# code. When a MsgId travels in a protobuf field,
 * only its integer value is written, so both ends must agree on this table. The #region blocks
 * only group members in the editor and change no value.
 */
using ProtoBuf;

namespace Msg
{
    /// <summary>
    /// The Name given here is the enum's name in any schema protobuf-net produces; it matches the
    /// C# type name, so renaming the type in C# alone would leave the schema name behind. The
    /// underlying type is the default int, so every value below fits with room to spare. Casting
    /// any other int to MsgId still compiles and yields an unnamed value; Enum.IsDefined is the way
    /// to tell such a value from a listed member.
    /// </summary>
    [ProtoContract(Name = @"MsgId")]
    public enum MsgId
    {
    #region Message

            /// <summary>
            /// Zero is the default of every C# enum. An uninitialized MsgId field, a new MsgId
            /// array or a message object that never sets its id therefore reads as N_Error, not as
            /// a real request kind. This also supplies the zero first value that proto3-style
            /// schemas expect an enum to have.
            /// </summary>
            [ProtoEnum(Name = @"N_Error", Value = 0)]
            N_Error = 0,

            /// <summary>
            /// Protobuf writes enum values as varints, and values 0 to 127 fit in one byte. N_Login
            /// is written as the single byte 0x01, and every member up to 120 below takes one byte
            /// as well.
            /// </summary>
            [ProtoEnum(Name = @"N_Login", Value = 1)]
            N_Login = 1,

            /// <summary>
            /// As on every member of this enum, the attribute's Name and Value repeat the member's
            /// own identifier and number. A change to the number must be made in both places, or
            /// the schema and the C# value disagree about what goes on the wire.
            /// </summary>
            [ProtoEnum(Name = @"N_LogOut", Value = 2)]
            N_LogOut = 2,

            [ProtoEnum(Name = @"N_RequirePlayers", Value = 3)]
            N_RequirePlayers = 3,

            [ProtoEnum(Name = @"N_CreatePlayer", Value = 4)]
            N_CreatePlayer = 4,

            [ProtoEnum(Name = @"N_EnterWorld", Value = 5)]
            N_EnterWorld = 5,

            [ProtoEnum(Name = @"N_Ping", Value = 6)]
            N_Ping = 6,

            [ProtoEnum(Name = @"N_SyncTick", Value = 7)]
            N_SyncTick = 7,

            [ProtoEnum(Name = @"N_Gm", Value = 8)]
            N_Gm = 8,

            [ProtoEnum(Name = @"N_NewGayGuild", Value = 9)]
            N_NewGayGuild = 9,

            [ProtoEnum(Name = @"N_StartGuild", Value = 10)]
            N_StartGuild = 10,

            /// <summary>
            /// The Message block ends at 11, and no member uses 12 to 20. C# accepts two members
            /// with the same value without any warning and treats them as aliases, so a new member
            /// must be given a number that is checked by hand against the whole enum, not just
            /// against its own region.
            /// </summary>
            [ProtoEnum(Name = @"N_GetId", Value = 11)]
            N_GetId = 11,

        #endregion


        #region Stage

            /// <summary>
            /// The Stage block runs from 21 to 36 with no gaps. N_GetMyStage, 21, is written on the
            /// wire as the single byte 0x15.
            /// </summary>
            [ProtoEnum(Name = @"N_GetMyStage", Value = 21)]
            N_GetMyStage = 21,
            
            [ProtoEnum(Name = @"N_AddStage", Value = 22)]
            N_AddStage = 22,

            [ProtoEnum(Name = @"N_RemoveStage", Value = 23)]
            N_RemoveStage = 23,

            [ProtoEnum(Name = @"N_UpdateStage", Value = 24)]
            N_UpdateStage = 24,

            [ProtoEnum(Name = @"N_AddStageLabel", Value = 25)]
            N_AddStageLabel = 25,

            [ProtoEnum(Name = @"N_RemoveStageLabel", Value = 26)]
            N_RemoveStageLabel = 26,

            [ProtoEnum(Name = @"N_ModifyStageLabel", Value = 27)]
            N_ModifyStageLabel = 27,

            [ProtoEnum(Name = @"N_AddStageToLabel", Value = 28)]
            N_AddStageToLabel = 28,

            [ProtoEnum(Name = @"N_RemoveStageToLabel", Value = 29)]
            N_RemoveStageToLabel = 29,

            /// <summary>
            /// Values keep rising in declaration order. A member appended to this block would take
            /// 37, which is still free, because PlayerInfo does not begin until 100.
            /// </summary>
            [ProtoEnum(Name = @"N_InitMyStage", Value = 30)]
            N_InitMyStage = 30,

            [ProtoEnum(Name = @"N_GetMyUsableStage", Value = 31)]
            N_GetMyUsableStage = 31,

            [ProtoEnum(Name = @"N_InitMyStageLabel", Value = 32)]
            N_InitMyStageLabel = 32,

            [ProtoEnum(Name = @"N_FindMyStageLabel", Value = 33)]
            N_FindMyStageLabel = 33,

            [ProtoEnum(Name = @"N_InitMyStageWithCondition", Value = 34)]
            N_InitMyStageWithCondition = 34,

            [ProtoEnum(Name = @"N_InitStageBattleMyStage", Value = 35)]
            N_InitStageBattleMyStage = 35,

            /// <summary>
            /// 36 is the last Stage value. Nothing uses 37 to 99.
            /// </summary>
            [ProtoEnum(Name = @"N_InitMyStageLabelWithCondition", Value = 36)]
            N_InitMyStageLabelWithCondition = 36,
        #endregion

        #region PlayerInfo

                /// <summary>
                /// PlayerInfo covers 100 to 120 without a gap. All of these stay under 128 and
                /// encode in one byte: 100 is 0x64 and 120 is 0x78. A member added past 127 here
                /// would need two bytes.
                /// </summary>
                [ProtoEnum(Name = @"N_InitPlayerInfo", Value = 100)]
                N_InitPlayerInfo = 100,

                [ProtoEnum(Name = @"N_SetPlayerName", Value = 101)]
                N_SetPlayerName = 101,

                [ProtoEnum(Name = @"N_SetPlayerAge", Value = 102)]
                N_SetPlayerAge = 102,

                [ProtoEnum(Name = @"N_SetPlayerSex", Value = 103)]
                N_SetPlayerSex = 103,

                [ProtoEnum(Name = @"N_SetPlayerConstellation", Value = 104)]
                N_SetPlayerConstellation = 104,

                [ProtoEnum(Name = @"N_SetPlayerGeographPos", Value = 105)]
                N_SetPlayerGeographPos = 105,

                [ProtoEnum(Name = @"N_SetPlayerSignature", Value = 106)]
                N_SetPlayerSignature = 106,

                [ProtoEnum(Name = @"N_SetPlayerAvatar", Value = 107)]
                N_SetPlayerAvatar = 107,

                [ProtoEnum(Name = @"N_SetPlayerInfo", Value = 108)]
                N_SetPlayerInfo = 108,
                
                [ProtoEnum(Name = @"N_UseAvater", Value = 109)]
                N_UseAvater = 109,
                
                [ProtoEnum(Name = @"N_UnAvater", Value = 110)]
                N_UnAvater = 110,
            
                /// <summary>
                /// The Get members, 111 to 118, continue the same block. Their numbers only have to
                /// stay unique; nothing in the enum ties a number to its neighbours.
                /// </summary>
                [ProtoEnum(Name = @"N_GetPlayerInfo", Value = 111)]
                N_GetPlayerInfo = 111,

                [ProtoEnum(Name = @"N_GetPlayerInfoPage", Value = 112)]
                N_GetPlayerInfoPage = 112,

                [ProtoEnum(Name = @"N_GetPlayerSubmitStage", Value = 113)]
                N_GetPlayerSubmitStage = 113,

                [ProtoEnum(Name = @"N_GetPlayerLikedStage", Value = 114)]
                N_GetPlayerLikedStage = 114,

                [ProtoEnum(Name = @"N_GetPlayerHistoryStage", Value = 115)]
                N_GetPlayerHistoryStage = 115,
                
                [ProtoEnum(Name = @"N_GetPlayerAuth", Value = 116)]
                N_GetPlayerAuth = 116,

                [ProtoEnum(Name = @"N_UpdatePlayerAuth", Value = 117)]
                N_UpdatePlayerAuth = 117,

                [ProtoEnum(Name = @"N_SyncPlayerOnlineTime", Value = 118)]
                N_SyncPlayerOnlineTime = 118,

                /// <summary>
                /// 119 and 120 close the block, leaving 121 to 200 unused before Game.
                /// </summary>
                [ProtoEnum(Name = @"N_InitMyNotice", Value = 119)]
                N_InitMyNotice = 119,
                
                [ProtoEnum(Name = @"N_RemoveStageCommentNotice", Value = 120)]
                N_RemoveStageCommentNotice = 120,
        #endregion

        #region Game
            /// <summary>
            /// Game starts at 201, the first block whose values need two varint bytes. 201 is
            /// written as 0xC9 0x01: the low seven bits, 0x49, with the continuation bit set, then
            /// 1 for the remaining 128.
            /// </summary>
            [ProtoEnum(Name = @"N_InitGame", Value = 201)]
            N_InitGame = 201,

            [ProtoEnum(Name = @"N_DoExchange", Value = 202)]
            N_DoExchange = 202,

            [ProtoEnum(Name = @"N_UseTools", Value = 203)]
            N_UseTools = 203,

            [ProtoEnum(Name = @"N_ChooseProp", Value = 204)]
            N_ChooseProp = 204,

            [ProtoEnum(Name = @"N_RetireRace", Value = 205)]
            N_RetireRace = 205,

            [ProtoEnum(Name = @"N_ForceVictory", Value = 206)]
            N_ForceVictory = 206,

            [ProtoEnum(Name = @"N_BuyProps", Value = 207)]
            N_BuyProps = 207,

            [ProtoEnum(Name = @"N_FinishRound", Value = 208)]
            N_FinishRound = 208,

            [ProtoEnum(Name = @"N_QuitGame", Value = 209)]
            N_QuitGame = 209,

            [ProtoEnum(Name = @"N_SyncGameLogic", Value = 210)]
            N_SyncGameLogic = 210,

            [ProtoEnum(Name = @"N_ReplayGame", Value = 211)]
            N_ReplayGame = 211,

            [ProtoEnum(Name = @"N_StoryBattleEndNotify", Value = 212)]
            N_StoryBattleEndNotify = 212,

            [ProtoEnum(Name = @"N_SyncGameTime", Value = 213)]
            N_SyncGameTime = 213,

            /// <summary>
            /// The members from 212 to 222 keep to the same contiguous run. Adding a member in the
            /// middle of a block would shift nothing, because every member's value is spelled out
            /// and none is implied by its position.
            /// </summary>
            [ProtoEnum(Name = @"N_StoryBattleStageResult", Value = 214)]
            N_StoryBattleStageResult = 214,

            [ProtoEnum(Name = @"N_StoryBattleGameResult", Value = 215)]
            N_StoryBattleGameResult = 215,

            [ProtoEnum(Name = @"N_ChallenageBattleRankGameResult", Value = 216)]
            N_ChallenageBattleRankGameResult = 216,

            [ProtoEnum(Name = @"N_StoryShopBattleStageResult", Value = 217)]
            N_StoryShopBattleStageResult = 217,

            [ProtoEnum(Name = @"N_StoryShopBattleGameResult", Value = 218)]
            N_StoryShopBattleGameResult = 218,

            [ProtoEnum(Name = @"N_StageBattleGameResult", Value = 219)]
            N_StageBattleGameResult = 219,

            [ProtoEnum(Name = @"N_ItemBuyResetNum", Value = 220)]
            N_ItemBuyResetNum = 220,

            [ProtoEnum(Name = @"N_GetResetInfo", Value = 221)]
            N_GetResetInfo = 221,

            [ProtoEnum(Name = @"N_StageBattleEndNotify", Value = 222)]
            N_StageBattleEndNotify = 222,

            /// <summary>
            /// 223 ends the Game block, and 224 to 300 are free.
            /// </summary>
            [ProtoEnum(Name = @"N_GetGameRank", Value = 223)]
            N_GetGameRank = 223,      

        #endregion

        #region Story
            /// <summary>
            /// Story uses 301 to 328 with no gaps. 328 is written as 0xC8 0x02, two bytes like
            /// every value from 128 to 16383.
            /// </summary>
            [ProtoEnum(Name = @"N_SubmitStory", Value = 301)]
            N_SubmitStory = 301,

            [ProtoEnum(Name = @"N_InitStroyShop", Value = 302)]
            N_InitStroyShop = 302,

            [ProtoEnum(Name = @"N_GetStroyShop", Value = 303)]
            N_GetStroyShop = 303,

            [ProtoEnum(Name = @"N_FindStory", Value = 304)]
            N_FindStory = 304,

            [ProtoEnum(Name = @"N_GetStory", Value = 305)]
            N_GetStory = 305,

            [ProtoEnum(Name = @"N_PraiseStory", Value = 306)]
            N_PraiseStory = 306,

            [ProtoEnum(Name = @"N_NegativeStory", Value = 307)]
            N_NegativeStory = 307,

            [ProtoEnum(Name = @"N_DownloadStory", Value = 308)]
            N_DownloadStory = 308,

            [ProtoEnum(Name = @"N_CancelStory", Value = 309)]
            N_CancelStory = 309,

            [ProtoEnum(Name = @"N_InitMySubmitStory", Value = 310)]
            N_InitMySubmitStory = 310,

            [ProtoEnum(Name = @"N_InitMyDownloadStory", Value = 311)]
            N_InitMyDownloadStory = 311,

            [ProtoEnum(Name = @"N_GetStorySubmitTick", Value = 312)]
            N_GetStorySubmitTick = 312,

            [ProtoEnum(Name = @"N_SaveStoryRecord", Value = 313)]
            N_SaveStoryRecord = 313,

            [ProtoEnum(Name = @"N_InitStoryRecord", Value = 314)]
            N_InitStoryRecord = 314,

            [ProtoEnum(Name = @"N_RemoveMyStory", Value = 315)]
            N_RemoveMyStory = 315,

            [ProtoEnum(Name = @"N_InitMyStory", Value = 316)]
            N_InitMyStory = 316,

            [ProtoEnum(Name = @"N_AddStoryRecordRank", Value = 317)]
            N_AddStoryRecordRank = 317,

            [ProtoEnum(Name = @"N_GetStoryRecordRank", Value = 318)]
            N_GetStoryRecordRank = 318,

            [ProtoEnum(Name = @"N_ChangeStoryTextureUrl", Value = 319)]
            N_ChangeStoryTextureUrl = 319,

            [ProtoEnum(Name = @"N_GetMyUsableStory", Value = 320)]
            N_GetMyUsableStory = 320,

            [ProtoEnum(Name = @"N_SaveStory", Value = 321)]
            N_SaveStory = 321,
            
            [ProtoEnum(Name = @"N_OpenStory", Value = 322)]
            N_OpenStory = 322,

            [ProtoEnum(Name = @"N_BuyStoryProp", Value = 323)]
            N_BuyStoryProp = 323,

            [ProtoEnum(Name = @"N_UseStoryProp", Value = 324)]
            N_UseStoryProp = 324,

            [ProtoEnum(Name = @"N_ResetStoryRecord", Value = 325)]
            N_ResetStoryRecord = 325,

            [ProtoEnum(Name = @"N_GetHotStory", Value = 326)]
            N_GetHotStory = 326,

            [ProtoEnum(Name = @"N_StoryShopBattle", Value = 327)]
            N_StoryShopBattle = 327,

            [ProtoEnum(Name = @"N_StoryIntro", Value = 328)]
            N_StoryIntro = 328,
        #endregion

        #region PkStory
            /// <summary>
            /// PkStory starts at 351 rather than at 329, so 329 to 350 sit unused between the two
            /// story blocks. This block ends at 362.
            /// </summary>
            [ProtoEnum(Name = @"N_SubmitPkStory", Value = 351)]
            N_SubmitPkStory = 351,

            [ProtoEnum(Name = @"N_DownloadPkStory", Value = 352)]
            N_DownloadPkStory = 352,

            [ProtoEnum(Name = @"N_CancelPkStory", Value = 353)]
            N_CancelPkStory = 353,

            [ProtoEnum(Name = @"N_OpenPkStory", Value = 354)]
            N_OpenPkStory = 354,

            [ProtoEnum(Name = @"N_GetPkStoryShop", Value = 355)]
            N_GetPkStoryShop = 355,

            [ProtoEnum(Name = @"N_FindPkStory", Value = 356)]
            N_FindPkStory = 356,

            [ProtoEnum(Name = @"N_PraisePkStory", Value = 357)]
            N_PraisePkStory = 357,

            [ProtoEnum(Name = @"N_NegativePkStory", Value = 358)]
            N_NegativePkStory = 358,

            [ProtoEnum(Name = @"N_GetPkStorySubmitTick", Value = 359)]
            N_GetPkStorySubmitTick = 359,

            [ProtoEnum(Name = @"N_InitMyDownloadPkStory", Value = 360)]
            N_InitMyDownloadPkStory = 360,

            [ProtoEnum(Name = @"N_TestUsePkStory", Value = 361)]
            N_TestUsePkStory = 361,
            
            [ProtoEnum(Name = @"N_GetPkStory", Value = 362)]
            N_GetPkStory = 362,
        #endregion

        #region GameRecord
            /// <summary>
            /// GameRecord holds only 401, and Mail does not begin until 411. That leaves 402 to 410
            /// free.
            /// </summary>
            [ProtoEnum(Name = @"N_InitGameRecord", Value = 401)]
            N_InitGameRecord = 401,
        #endregion

        #region Mail
            /// <summary>
            /// Mail uses 411 to 415, one number for each of its five members.
            /// </summary>
            [ProtoEnum(Name = @"N_InitMail", Value = 411)]
            N_InitMail = 411,

            [ProtoEnum(Name = @"N_AddMail", Value = 412)]
            N_AddMail = 412,

            [ProtoEnum(Name = @"N_ReadMail", Value = 413)]
            N_ReadMail = 413,

            [ProtoEnum(Name = @"N_ExtractMail", Value = 414)]
            N_ExtractMail = 414,

            [ProtoEnum(Name = @"N_DelMail", Value = 415)]
            N_DelMail = 415,
        #endregion

        #region Item
            /// <summary>
            /// Item uses 421 to 426 with no gap. 416 to 420 between Mail and Item are unused.
            /// </summary>
            [ProtoEnum(Name = @"N_InitItem", Value = 421)]
            N_InitItem = 421,

            [ProtoEnum(Name = @"N_AddItem", Value = 422)]
            N_AddItem = 422,

            [ProtoEnum(Name = @"N_DecItem", Value = 423)]
            N_DecItem = 423,
            
            [ProtoEnum(Name = @"N_UseItem", Value = 424)]
            N_UseItem = 424,

            [ProtoEnum(Name = @"N_RemoveItem", Value = 425)]
            N_RemoveItem = 425,
            
            [ProtoEnum(Name = @"N_AddPrize", Value = 426)]
            N_AddPrize = 426,
        #endregion

        #region Chat
            /// <summary>
            /// Chat has two members, 501 and 502. Nothing uses 427 to 500.
            /// </summary>
            [ProtoEnum(Name = @"N_Chat", Value = 501)]
            N_Chat = 501,
            
            [ProtoEnum(Name = @"N_RoomChat", Value = 502)]
            N_RoomChat = 502,
        #endregion

        #region Social
            /// <summary>
            /// Social runs from 511 to 519. 503 to 510 are unused.
            /// </summary>
            [ProtoEnum(Name = @"N_PlayerInitRelation", Value = 511)]
            N_PlayerInitRelation = 511,

            [ProtoEnum(Name = @"N_InitFriendList", Value = 512)]
            N_InitFriendList = 512,

            [ProtoEnum(Name = @"N_InitBlackList", Value = 513)]
            N_InitBlackList = 513,

            [ProtoEnum(Name = @"N_InitApplyList", Value = 514)]
            N_InitApplyList = 514,
            
            [ProtoEnum(Name = @"N_AddRelation", Value = 515)]
            N_AddRelation = 515,

            [ProtoEnum(Name = @"N_RemoveRelation", Value = 516)]
            N_RemoveRelation = 516,

            [ProtoEnum(Name = @"N_AgreeOrRefuseApply", Value = 517)]
            N_AgreeOrRefuseApply = 517,

            [ProtoEnum(Name = @"N_FindPlayer", Value = 518)]
            N_FindPlayer = 518,

            [ProtoEnum(Name = @"N_RecommendFriend", Value = 519)]
            N_RecommendFriend = 519,
        #endregion

        #region Recharge
            /// <summary>
            /// Recharge uses 551 to 558. 520 to 550 lie free between it and Social.
            /// </summary>
            [ProtoEnum(Name = @"N_InitShop", Value = 551)]
            N_InitShop = 551,

            [ProtoEnum(Name = @"N_BuyItemInfo", Value = 552)]
            N_BuyItemInfo = 552,

            [ProtoEnum(Name = @"N_BuyItem", Value = 553)]
            N_BuyItem = 553,

            [ProtoEnum(Name = @"N_Lottery", Value = 554)]
            N_Lottery = 554,

            [ProtoEnum(Name = @"N_RechargeResult", Value = 555)]
            N_RechargeResult = 555,
            
            [ProtoEnum(Name = @"N_InitRechargeInfo", Value = 556)]
            N_InitRechargeInfo = 556,

            [ProtoEnum(Name = @"N_WithDraw", Value = 557)]
            N_WithDraw = 557,

            [ProtoEnum(Name = @"N_GetWithDrawRecord", Value = 558)]
            N_GetWithDrawRecord = 558,
            
        #endregion

        #region MatchRoom

            /// <summary>
            /// The numbers jump from 558 to 1901 here, and no member falls in between. The Chinese
            /// summaries on some members below are XML documentation comments. They appear in IDE
            /// tooltips, but they are not part of the ProtoEnum attribute and carry nothing to the
            /// wire.
            /// </summary>
            [ProtoEnum(Name = @"N_CreateMatchRoom", Value = 1901)]
            N_CreateMatchRoom = 1901,

            /// <summary>在房间信息列表页搜索</summary>
            [ProtoEnum(Name = @"N_GetMatchRoomList", Value = 1902)]
            N_GetMatchRoomList = 1902,

            /// <summary>进入房间详细页</summary>
            [ProtoEnum(Name = @"N_GetMatchRoomDetailInfo", Value = 1903)]
            N_GetMatchRoomDetailInfo = 1903,

            /// <summary>房间详细页加入房间</summary>
            [ProtoEnum(Name = @"N_JoinMatchRoom", Value = 1904)]
            N_JoinMatchRoom = 1904,

            /// <summary>房间内离开房间</summary>
            [ProtoEnum(Name = @"N_LeaveMatchRoom", Value = 1905)]
            N_LeaveMatchRoom = 1905,

            /// <summary>在房间房主进入房间大厅</summary>
            [ProtoEnum(Name = @"N_ConfirmMatchRoom", Value = 1906)]
            N_ConfirmMatchRoom = 1906,

            /// <summary>在房间大厅发起取消确认</summary>
            [ProtoEnum(Name = @"N_CancelConfirmMatchRoom", Value = 1907)]
            N_CancelConfirmMatchRoom = 1907,

            /// <summary>
            /// 1908 carries on directly after the documented members 1902 to 1907.
            /// </summary>
            [ProtoEnum(Name = @"N_FinishBattle", Value = 1908)]
            N_FinishBattle = 1908,

            [ProtoEnum(Name = @"N_EnterMatchArena", Value = 1909)]
            N_EnterMatchArena = 1909,

            [ProtoEnum(Name = @"N_BeginGameMatchRoom", Value = 1910)]
            N_BeginGameMatchRoom = 1910,

            [ProtoEnum(Name = @"N_AddRobotMatchRoom", Value = 1911)]
            N_AddRobotMatchRoom = 1911,

            [ProtoEnum(Name = @"N_KickMemberMatchRoom", Value = 1912)]
            N_KickMemberMatchRoom = 1912,

            [ProtoEnum(Name = @"N_SearchMatchRoom", Value = 1913)]
            N_SearchMatchRoom = 1913,

            /// <summary>
            /// 1914 and 1915 still follow one after another. The block stays contiguous up to 1918.
            /// </summary>
            [ProtoEnum(Name = @"N_UpdateMatchRoom", Value = 1914)]
            N_UpdateMatchRoom = 1914,

            [ProtoEnum(Name = @"N_GetMatchRoomStage", Value = 1915)]
            N_GetMatchRoomStage = 1915,

            [ProtoEnum(Name = @"N_MatchRoomDismiss", Value = 1916)]
            N_MatchRoomDismiss = 1916,

            [ProtoEnum(Name = @"N_MatchRoomInviteFriend", Value = 1917)]
            N_MatchRoomInviteFriend = 1917,

            [ProtoEnum(Name = @"N_MatchRoomInviteList", Value = 1918)]
            N_MatchRoomInviteList = 1918,

            /// <summary>
            /// No member uses 1919, and N_MatchRoomNotIn is 1920. A peer that sends 1919 gets an
            /// unnamed MsgId once cast, not any member of this enum.
            /// </summary>
            [ProtoEnum(Name = @"N_MatchRoomNotIn", Value = 1920)]
            N_MatchRoomNotIn = 1920,
        #endregion

        #region Match

            /// <summary>
            /// Match uses 1951 to 1957. 1921 to 1950 are free.
            /// </summary>
            [ProtoEnum(Name = @"N_MatchLadder", Value = 1951)]
            N_MatchLadder = 1951,

            [ProtoEnum(Name = @"N_CancelMatchLadder", Value = 1952)]
            N_CancelMatchLadder = 1952,

            [ProtoEnum(Name = @"N_ConfirmMatchLadder", Value = 1953)]
            N_ConfirmMatchLadder = 1953,

            [ProtoEnum(Name = @"N_SyncMatchMember", Value = 1954)]
            N_SyncMatchMember = 1954,

            [ProtoEnum(Name = @"N_GetMatchTop", Value = 1955)]
            N_GetMatchTop = 1955,
            
            [ProtoEnum(Name = @"N_GetBattleIsExist", Value = 1956)]
            N_GetBattleIsExist = 1956,
            
            [ProtoEnum(Name = @"N_ReconnectBattle", Value = 1957)]
            N_ReconnectBattle = 1957,
        #endregion

        #region Ladder
           /// <summary>
           /// Ladder takes 2001 to 2007. The different indentation of this attribute line has no
           /// effect on the value.
           /// </summary>
           [ProtoEnum(Name = @"N_GetPlayerLadderInfo", Value = 2001)]
            N_GetPlayerLadderInfo = 2001,

            [ProtoEnum(Name = @"N_GetPlayerLadderRank", Value = 2002)]
            N_GetPlayerLadderRank = 2002,

            [ProtoEnum(Name = @"N_GetLadderGlobalGameRecord", Value = 2003)]
            N_GetLadderGlobalGameRecord = 2003,

            [ProtoEnum(Name = @"N_GetLadderFollowRank", Value = 2004)]
            N_GetLadderFollowRank = 2004,

            [ProtoEnum(Name = @"N_WatchMyGameRecord", Value = 2005)]
            N_WatchMyGameRecord = 2005,

            [ProtoEnum(Name = @"N_WatchGlobalGameRecord", Value = 2006)]
            N_WatchGlobalGameRecord = 2006,

            [ProtoEnum(Name = @"N_GetLadderSimpleInfo", Value = 2007)]
            N_GetLadderSimpleInfo = 2007,
            
        #endregion

        #region MatchBattle
            /// <summary>
            /// MatchBattle runs from 2101 to 2120 without gaps. The extra spaces before the equals
            /// sign on some members change nothing.
            /// </summary>
            [ProtoEnum(Name = @"N_GetMatchBattleList", Value = 2101)]
            N_GetMatchBattleList = 2101,

            [ProtoEnum(Name = @"N_GetMyMatchBattle", Value = 2102)]
            N_GetMyMatchBattle = 2102,

            [ProtoEnum(Name = @"N_FindMatchBattle", Value = 2103)]
            N_FindMatchBattle  = 2103,

            [ProtoEnum(Name = @"N_CreateMatchBattle", Value = 2104)]
            N_CreateMatchBattle  = 2104,

            [ProtoEnum(Name = @"N_GetMatchBattleDetail", Value = 2105)]
            N_GetMatchBattleDetail  = 2105,
            
            [ProtoEnum(Name = @"N_SignUpMatchBattle", Value = 2106)]
            N_SignUpMatchBattle = 2106,

            [ProtoEnum(Name = @"N_GiveUpMatchBattle", Value = 2107)]
            N_GiveUpMatchBattle = 2107,

            [ProtoEnum(Name = @"N_MatchBattleWaitPage", Value = 2108)]
            N_MatchBattleWaitPage = 2108,

            [ProtoEnum(Name = @"N_MatchBattleSettlement", Value = 2109)]
            N_MatchBattleSettlement = 2109,

            [ProtoEnum(Name = @"N_SyncMatchBattleState", Value = 2110)]
            N_SyncMatchBattleState = 2110,

            [ProtoEnum(Name = @"N_MatchBattleEnterPage", Value = 2111)]
            N_MatchBattleEnterPage = 2111,

            [ProtoEnum(Name = @"N_GetMatchBattleSimple", Value = 2112)]
            N_GetMatchBattleSimple = 2112,

            [ProtoEnum(Name = @"N_RemoveMatchBattle", Value = 2113)]
            N_RemoveMatchBattle = 2113,

            [ProtoEnum(Name = @"N_CancelMatchBattle", Value = 2114)]
            N_CancelMatchBattle = 2114,

            /// <summary>
            /// The Notify and Connect members, 2115 to 2118, sit in the same run. The remaining
            /// members end at 2120.
            /// </summary>
            [ProtoEnum(Name = @"N_NotifyMatchBeginInCombat", Value = 2115)]
            N_NotifyMatchBeginInCombat = 2115,

            [ProtoEnum(Name = @"N_NotifyMatchBegin", Value = 2116)]
            N_NotifyMatchBegin = 2116,

            [ProtoEnum(Name = @"N_NotifyConnectMatch", Value = 2117)]
            N_NotifyConnectMatch = 2117,
            
            [ProtoEnum(Name = @"N_ConnectMatchConfirm", Value = 2118)]
            N_ConnectMatchConfirm = 2118,

            [ProtoEnum(Name = @"N_GetMatchBattleStage", Value = 2119)]
            N_GetMatchBattleStage = 2119,

            [ProtoEnum(Name = @"N_MatchBattleEnter", Value = 2120)]
            N_MatchBattleEnter = 2120,

     #endregion
        #region Official
            /// <summary>
            /// Official uses 2201 to 2204. The missing blank lines between its members are only
            /// layout.
            /// </summary>
            [ProtoEnum(Name = @"N_InitOfficialBattle", Value = 2201)]
            N_InitOfficialBattle = 2201,
            [ProtoEnum(Name = @"N_SignUpOfficialBattle", Value = 2202)]
            N_SignUpOfficialBattle = 2202,
            [ProtoEnum(Name = @"N_MatchOfficialBattle", Value = 2203)]
            N_MatchOfficialBattle = 2203,
            [ProtoEnum(Name = @"N_OfficialBattleSettlementPage", Value = 2204)]
            N_OfficialBattleSettlementPage = 2204,
        #endregion
        #region StoryBattle
            /// <summary>
            /// StoryBattle runs from 2301 to 2323 with no gaps. It is the longest contiguous block
            /// in this range.
            /// </summary>
            [ProtoEnum(Name = @"N_GetStoryBattleList", Value = 2301)]
            N_GetStoryBattleList = 2301,

            [ProtoEnum(Name = @"N_GetMyStoryBattle", Value = 2302)]
            N_GetMyStoryBattle = 2302,

            [ProtoEnum(Name = @"N_FindStoryBattle", Value = 2303)]
            N_FindStoryBattle  = 2303,

            [ProtoEnum(Name = @"N_CreateStoryBattle", Value = 2304)]
            N_CreateStoryBattle  = 2304,

            [ProtoEnum(Name = @"N_GetStoryBattle", Value = 2305)]
            N_GetStoryBattle  = 2305,

            [ProtoEnum(Name = @"N_GetStoryBattleRank", Value = 2306)]
            N_GetStoryBattleRank  = 2306,
            
            [ProtoEnum(Name = @"N_SignUpStoryBattle", Value = 2307)]
            N_SignUpStoryBattle = 2307,

            [ProtoEnum(Name = @"N_SyncStoryBattleBegin", Value = 2308)]
            N_SyncStoryBattleBegin = 2308,

            [ProtoEnum(Name = @"N_SubmitStoryBattleRecord", Value = 2309)]
            N_SubmitStoryBattleRecord = 2309,
            
            [ProtoEnum(Name = @"N_ResetStoryBattleProgress", Value = 2310)]
            N_ResetStoryBattleProgress = 2310,

            [ProtoEnum(Name = @"N_GiveUpStoryBattle", Value = 2311)]
            N_GiveUpStoryBattle = 2311,

            [ProtoEnum(Name = @"N_StoryBattleEnter", Value = 2312)]
            N_StoryBattleEnter = 2312,

            [ProtoEnum(Name = @"N_StoryBattleChildRank", Value = 2313)]
            N_StoryBattleChildRank = 2313,

            [ProtoEnum(Name = @"N_StoryBattleResult", Value = 2314)]
            N_StoryBattleResult = 2314,

            /// <summary>
            /// The Tree members, 2315 to 2317, sit between the plain rank and result members and
            /// their end members. Only the numbers matter, not their grouping by name.
            /// </summary>
            [ProtoEnum(Name = @"N_StoryBattleTreeChildRank", Value = 2315)]
            N_StoryBattleTreeChildRank = 2315,

            [ProtoEnum(Name = @"N_StoryBattleTreeResult", Value = 2316)]
            N_StoryBattleTreeResult = 2316,

            [ProtoEnum(Name = @"N_StoryBattleTreeMyChildRank", Value = 2317)]
            N_StoryBattleTreeMyChildRank = 2317,

            [ProtoEnum(Name = @"N_StoryBattleEnd", Value = 2318)]
            N_StoryBattleEnd = 2318,

            [ProtoEnum(Name = @"N_StoryBattleStageEnter", Value = 2319)]
            N_StoryBattleStageEnter = 2319,

            [ProtoEnum(Name = @"N_StoryBattleChildResult", Value = 2320)]
            N_StoryBattleChildResult = 2320,

            [ProtoEnum(Name = @"N_StoryBattleShare", Value = 2321)]
            N_StoryBattleShare = 2321,

            [ProtoEnum(Name = @"N_GetRaceState", Value = 2322)]
            N_GetRaceState = 2322,

            [ProtoEnum(Name = @"N_StoryBattleBuyResetNum", Value = 2323)]
            N_StoryBattleBuyResetNum = 2323,
        
        #endregion

        #region OfficialStory
            /// <summary>
            /// OfficialStory starts at 2401, and its first four members run to 2404.
            /// </summary>
            [ProtoEnum(Name = @"N_InitOfficialStory", Value = 2401)]
            N_InitOfficialStory = 2401,

            [ProtoEnum(Name = @"N_GetOfficialStoryRank", Value = 2402)]
            N_GetOfficialStoryRank = 2402,
            
            [ProtoEnum(Name = @"N_SignUpOfficialStory", Value = 2403)]
            N_SignUpOfficialStory = 2403,
            
            [ProtoEnum(Name = @"N_GiveUpOfficialStory", Value = 2404)]
            N_GiveUpOfficialStory = 2404,
            
            /// <summary>
            /// 2405 is not used, so this member is 2406. The block then ends at 2408.
            /// </summary>
            [ProtoEnum(Name = @"N_SubmitOfficialStoryRecord", Value = 2406)]
            N_SubmitOfficialStoryRecord = 2406,

            [ProtoEnum(Name = @"N_GetMyOfficialStory", Value = 2407)]
            N_GetMyOfficialStory = 2407,
            
            [ProtoEnum(Name = @"N_ResetOfficialStoryProgress", Value = 2408)]
            N_ResetOfficialStoryProgress = 2408,
        
        #endregion
        


        #region MainRace

            /// <summary>
            /// MainRace uses 2501 to 2509. The blank lines and extra spaces before this region have
            /// no effect.
            /// </summary>
            [ProtoEnum(Name = @"N_MainBattle", Value = 2501)]
            N_MainBattle = 2501,

            [ProtoEnum(Name = @"N_GetRaceList", Value = 2502)]
            N_GetRaceList = 2502,

            [ProtoEnum(Name = @"N_GetMyRaceList", Value = 2503)]
            N_GetMyRaceList = 2503,

            [ProtoEnum(Name = @"N_MainStoryShop", Value = 2504)]
            N_MainStoryShop = 2504,

            [ProtoEnum(Name = @"N_MainBattleState", Value = 2505)]
            N_MainBattleState = 2505,

            [ProtoEnum(Name = @"N_MainStoryShopState", Value = 2506)]
            N_MainStoryShopState = 2506,

            [ProtoEnum(Name = @"N_FindRace", Value = 2507)]
            N_FindRace  = 2507,

            [ProtoEnum(Name = @"N_GetBattleResult", Value = 2508)]
            N_GetBattleResult  = 2508,

            [ProtoEnum(Name = @"N_ReconnectRetireRace", Value = 2509)]
            N_ReconnectRetireRace  = 2509,
        
        #endregion

        #region Ruleset
            #region PkStage
                /// <summary>
                /// The Ruleset region only wraps four inner regions. Each inner region starts its
                /// own hundred or fifty: 2601, 2651, 2701 and 2801. Nested regions are still just
                /// editor grouping.
                /// </summary>
                [ProtoEnum(Name = @"N_SubmitPkStage", Value = 2601)]
                N_SubmitPkStage = 2601,

                [ProtoEnum(Name = @"N_DownloadPkStage", Value = 2602)]
                N_DownloadPkStage = 2602,

                [ProtoEnum(Name = @"N_CancelPkStage", Value = 2603)]
                N_CancelPkStage = 2603,

                [ProtoEnum(Name = @"N_PraisePkStage", Value = 2604)]
                N_PraisePkStage = 2604,

                [ProtoEnum(Name = @"N_NegativePkStage", Value = 2605)]
                N_NegativePkStage = 2605,

                [ProtoEnum(Name = @"N_FindPkStageShop", Value = 2606)]
                N_FindPkStageShop = 2606,
                
                [ProtoEnum(Name = @"N_GetPkStageShop", Value = 2607)]
                N_GetPkStageShop = 2607,
                
                [ProtoEnum(Name = @"N_GetPkStage", Value = 2608)]
                N_GetPkStage = 2608,

                [ProtoEnum(Name = @"N_InitMyPkStage", Value = 2609)]
                N_InitMyPkStage = 2609,

                
            #endregion

            #region Stage
                /// <summary>
                /// This second Stage region is a separate range, 2651 to 2656, from the first Stage
                /// block at 21 to 36. Region names need not be unique, and they do not affect any
                /// value.
                /// </summary>
                [ProtoEnum(Name = @"N_SubmitStage", Value = 2651)]
                N_SubmitStage = 2651,

                [ProtoEnum(Name = @"N_GetStage", Value = 2652)]
                N_GetStage = 2652,

                [ProtoEnum(Name = @"N_PraiseStage", Value = 2653)]
                N_PraiseStage = 2653,

                [ProtoEnum(Name = @"N_UnPraiseStage", Value = 2654)]
                N_UnPraiseStage = 2654,

                [ProtoEnum(Name = @"N_RecommendStage", Value = 2655)]
                N_RecommendStage = 2655,

                [ProtoEnum(Name = @"N_UnRecommendStage", Value = 2656)]
                N_UnRecommendStage = 2656,
                
            #endregion

            #region Motif
                /// <summary>
                /// Motif starts at 2701 and runs without a gap to 2708.
                /// </summary>
                [ProtoEnum(Name = @"N_InitMyMotif", Value = 2701)]
                N_InitMyMotif = 2701,

                [ProtoEnum(Name = @"N_AddMotif", Value = 2702)]
                N_AddMotif = 2702,

                [ProtoEnum(Name = @"N_RemoveMotif", Value = 2703)]
                N_RemoveMotif = 2703,

                [ProtoEnum(Name = @"N_UpdateMotif", Value = 2704)]
                N_UpdateMotif = 2704,

                [ProtoEnum(Name = @"N_InitDownloadMotif", Value = 2705)]
                N_InitDownloadMotif = 2705,

                [ProtoEnum(Name = @"N_InitCanUsedMotif", Value = 2706)]
                N_InitCanUsedMotif = 2706,

                [ProtoEnum(Name = @"N_SetTopMotif", Value = 2707)]
                N_SetTopMotif = 2707,

                [ProtoEnum(Name = @"N_UnSetTopMotif", Value = 2708)]
                N_UnSetTopMotif = 2708,

                /// <summary>
                /// 2709 is not used, so these members continue from 2710 to 2714.
                /// </summary>
                [ProtoEnum(Name = @"N_SubmitMotif", Value = 2710)]
                N_SubmitMotif = 2710,

                [ProtoEnum(Name = @"N_DownloadMotif", Value = 2711)]
                N_DownloadMotif = 2711,

                [ProtoEnum(Name = @"N_CancelMotif", Value = 2712)]
                N_CancelMotif = 2712,

                [ProtoEnum(Name = @"N_GetMotifShop", Value = 2713)]
                N_GetMotifShop = 2713,

                [ProtoEnum(Name = @"N_GetMotifDetailed", Value = 2714)]
                N_GetMotifDetailed = 2714,
                
                /// <summary>
                /// The group members start at 2720, leaving 2715 to 2719 free. They run to 2725.
                /// </summary>
                [ProtoEnum(Name = @"N_AddMotifGroup", Value = 2720)]
                N_AddMotifGroup = 2720,

                [ProtoEnum(Name = @"N_RemoveMotifGroup", Value = 2721)]
                N_RemoveMotifGroup = 2721,

                [ProtoEnum(Name = @"N_UpdateMotifGroup", Value = 2722)]
                N_UpdateMotifGroup = 2722,

                [ProtoEnum(Name = @"N_GetMotifGroup", Value = 2723)]
                N_GetMotifGroup = 2723,

                [ProtoEnum(Name = @"N_GetMotifGroupList", Value = 2724)]
                N_GetMotifGroupList = 2724,

                [ProtoEnum(Name = @"N_UpdateMotifGroupName", Value = 2725)]
                N_UpdateMotifGroupName = 2725,
            #endregion

            #region Challenage
                /// <summary>
                /// Challenage takes 2801 to 2811 with no gap. 2812 to 2900 remain free.
                /// </summary>
                [ProtoEnum(Name = @"N_CreateChallenage", Value = 2801)]
                N_CreateChallenage = 2801,

                [ProtoEnum(Name = @"N_GetChallenageList", Value = 2802)]
                N_GetChallenageList = 2802,

                [ProtoEnum(Name = @"N_GetChallenageMain", Value = 2803)]
                N_GetChallenageMain = 2803,
                
                [ProtoEnum(Name = @"N_GetChallenageDetails", Value = 2804)]
                N_GetChallenageDetails = 2804,

                [ProtoEnum(Name = @"N_GetPlayerBeLikedList", Value = 2805)]
                N_GetPlayerBeLikedList = 2805,

                [ProtoEnum(Name = @"N_EnterChallenageBattle", Value = 2806)]
                N_EnterChallenageBattle = 2806,

                [ProtoEnum(Name = @"N_ChallenageBattleRank", Value = 2807)]
                N_ChallenageBattleRank = 2807,

                [ProtoEnum(Name = @"N_HotChallenageList", Value = 2808)]
                N_HotChallenageList = 2808,

                [ProtoEnum(Name = @"N_FindChallenage", Value = 2809)]
                N_FindChallenage = 2809,

                [ProtoEnum(Name = @"N_HotChallenageListMain", Value = 2810)]
                N_HotChallenageListMain = 2810,

                [ProtoEnum(Name = @"N_FindChallenageMain", Value = 2811)]
                N_FindChallenageMain = 2811,

            #endregion
        #endregion

        #region MainStage

            /// <summary>
            /// MainStage uses 2901 to 2910. The extra spaces on some members do not change their
            /// values.
            /// </summary>
            [ProtoEnum(Name = @"N_GetStageShowStageList", Value = 2901)]
            N_GetStageShowStageList = 2901,

            [ProtoEnum(Name = @"N_GetStageShowRank", Value = 2902)]
            N_GetStageShowRank = 2902,

            [ProtoEnum(Name = @"N_GetStageShowRankHistory", Value = 2903)]
            N_GetStageShowRankHistory = 2903,

            [ProtoEnum(Name = @"N_MainFindStageList", Value = 2904)]
            N_MainFindStageList  = 2904,

            [ProtoEnum(Name = @"N_MainFindHotStageList", Value = 2905)]
            N_MainFindHotStageList  = 2905,

            [ProtoEnum(Name = @"N_MainGetStageMainList", Value = 2906)]
            N_MainGetStageMainList  = 2906,

            [ProtoEnum(Name = @"N_GetStageMvpRank", Value = 2907)]
            N_GetStageMvpRank  = 2907,

            [ProtoEnum(Name = @"N_GetStageIntro", Value = 2908)]
            N_GetStageIntro  = 2908,

            [ProtoEnum(Name = @"N_StageRankInit", Value = 2909)]
            N_StageRankInit  = 2909,
            
            [ProtoEnum(Name = @"N_GetStageFeed", Value = 2910)]
            N_GetStageFeed = 2910,
            
        #endregion

        #region Follow
            /// <summary>
            /// Follow takes 3001 to 3007. The trailing space after this attribute is only
            /// whitespace.
            /// </summary>
            [ProtoEnum(Name = @"N_PlayerFollow", Value = 3001)]
            N_PlayerFollow = 3001,

            [ProtoEnum(Name = @"N_PlayerCancelFollow", Value = 3002)] 
            N_PlayerCancelFollow = 3002,

            [ProtoEnum(Name = @"N_GetFollowList", Value = 3003)]
            N_GetFollowList  = 3003,

            [ProtoEnum(Name = @"N_GetFansList", Value = 3004)]
            N_GetFansList  = 3004,

            [ProtoEnum(Name = @"N_GetPlayerRelation", Value = 3005)]
            N_GetPlayerRelation  = 3005,

            [ProtoEnum(Name = @"N_PlayerWatchHotPoint", Value = 3006)]
            N_PlayerWatchHotPoint  = 3006,
            
            [ProtoEnum(Name = @"N_GetPlayerHotPoint", Value = 3007)]
            N_GetPlayerHotPoint  = 3007,

        #endregion

        #region StageBattle
            /// <summary>
            /// StageBattle runs from 4001 to 4015. 3008 to 4000 are unused.
            /// </summary>
            [ProtoEnum(Name = @"N_GetStageBattleList", Value = 4001)]
            N_GetStageBattleList = 4001,

            [ProtoEnum(Name = @"N_GetMyStageBattle", Value = 4002)]
            N_GetMyStageBattle = 4002,

            [ProtoEnum(Name = @"N_CreateStageBattle", Value = 4003)]
            N_CreateStageBattle = 4003,

            [ProtoEnum(Name = @"N_FindStageBattle", Value = 4004)]
            N_FindStageBattle = 4004,
            
            [ProtoEnum(Name = @"N_SignUpStageBattle", Value = 4005)]
            N_SignUpStageBattle = 4005,

            [ProtoEnum(Name = @"N_SyncStageBattleBegin", Value = 4006)]
            N_SyncStageBattleBegin = 4006,

            [ProtoEnum(Name = @"N_StageBattleEnter", Value = 4007)]
            N_StageBattleEnter = 4007,

            [ProtoEnum(Name = @"N_StageBattleResult", Value = 4008)]
            N_StageBattleResult = 4008,

            [ProtoEnum(Name = @"N_StageBattleShare", Value = 4009)]
            N_StageBattleShare = 4009,

            [ProtoEnum(Name = @"N_SearchRace", Value = 4010)]
            N_SearchRace = 4010,
            
            [ProtoEnum(Name = @"N_ResetStageBattleProgress", Value = 4011)]
            N_ResetStageBattleProgress = 4011,
            
            [ProtoEnum(Name = @"N_GetStageBattleRank", Value = 4012)]
            N_GetStageBattleRank = 4012,
            
            [ProtoEnum(Name = @"N_StageBattleBuyResetNum", Value = 4013)]
            N_StageBattleBuyResetNum = 4013,
            
            [ProtoEnum(Name = @"N_StageBattleEnd", Value = 4014)]
            N_StageBattleEnd = 4014,
            
            /// <summary>
            /// 4015 is the highest value still in two varint bytes among these blocks. It is
            /// written as 0xAF 0x1F: 47 with the continuation bit set, then 31 for the 128s.
            /// </summary>
            [ProtoEnum(Name = @"N_GetSearchHotWord", Value = 4015)]
            N_GetSearchHotWord = 4015,

        #endregion

        #region Battle
           /// <summary>
           /// 20001 is above 16383, the largest value a two-byte varint can hold, so Battle ids
           /// take three bytes. 20001 is written as 0xA1 0x9C 0x01, which is 33 plus 28 times 128
           /// plus 1 times 16384.
           /// </summary>
           [ProtoEnum(Name = @"N_EnterBattle", Value = 20001)]
            N_EnterBattle = 20001,

            /// <summary>
            /// 20002 is the highest value, and this is the last member. Every value in the enum
            /// rises in declaration order, so the largest id in use can always be read here.
            /// </summary>
            [ProtoEnum(Name = @"N_LeaveBattle", Value = 20002)]
            N_LeaveBattle = 20002,
        #endregion
    }
}
