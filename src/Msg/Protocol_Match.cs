/*
 * Declares the enumerations used by match messages, each tagged so protobuf-net writes the integer
 * in its ProtoEnum Value and exposes the Name string in the schema. Some types number members
 * implicitly from 0, and others assign explicit values, some of them sparse. Either way the
 * attribute Value is the wire number, so the C# value and the attribute must stay equal, and an
 * existing number must never be reused for a different member.
 */
namespace Msg
{
    using ProtoBuf;
    using System.IO;

    [ProtoContract(Name="EffectType")]
    public enum EffectType
    {
        /// <summary>
        /// Values are explicit and sparse (0, 1, 2, 5, 10, 20, 99, 999), so code cannot step
        /// through them by adding 1. Casting an arbitrary integer such as 3 gives an EffectType
        /// with no name, for which Enum.IsDefined returns false.
        /// </summary>
        [ProtoEnum(Name="ET_None", Value=0)]
        ET_None = 0,
        [ProtoEnum(Name="ET_Hor", Value=1)]
        ET_Hor = 1,
        [ProtoEnum(Name="ET_Vel", Value=2)]
        ET_Vel = 2,
        [ProtoEnum(Name="ET_Gold", Value=5)]
        ET_Gold = 5,
        [ProtoEnum(Name="ET_Black", Value=10)]
        ET_Black = 10,
        [ProtoEnum(Name="ET_Bird", Value=20)]
        ET_Bird = 20,
        [ProtoEnum(Name="ET_SecondBoom", Value=99)]
        ET_SecondBoom = 99,
        [ProtoEnum(Name="ET_SuperBoom", Value=999)]
        ET_SuperBoom = 999
    }

    /// <summary>
    /// Starts at 1, which leaves 0, the value of an unassigned field, without a name. The six
    /// members run with no gaps up to 6.
    /// </summary>
    [ProtoContract(Name="EnPlayerAuthType")]
    public enum EnPlayerAuthType
    {
        [ProtoEnum(Name="EnComment", Value=1)]
        EnComment = 1,
        [ProtoEnum(Name="EnCreateRace", Value=2)]
        EnCreateRace = 2,
        [ProtoEnum(Name="EnSubmitStage", Value=3)]
        EnSubmitStage = 3,
        [ProtoEnum(Name="EnSubmitStoty", Value=4)]
        EnSubmitStoty = 4,
        [ProtoEnum(Name="EnChallenage", Value=5)]
        EnChallenage = 5,
        [ProtoEnum(Name="EnRecommend", Value=6)]
        EnRecommend = 6
    }

    /// <summary>
    /// Explicit values run from 1 to 17 with no gaps, so a new label takes 18 in both the
    /// initializer and the attribute.
    /// </summary>
    [ProtoContract(Name="EnStageLabel")]
    public enum EnStageLabel
    {
        [ProtoEnum(Name="EnFollow", Value=1)]
        EnFollow = 1,
        [ProtoEnum(Name="EnRcommend", Value=2)]
        EnRcommend = 2,
        [ProtoEnum(Name="EnLately", Value=3)]
        EnLately = 3,
        [ProtoEnum(Name="EnTopic", Value=4)]
        EnTopic = 4,
        [ProtoEnum(Name="EnRoll", Value=5)]
        EnRoll = 5,
        [ProtoEnum(Name="EnCollect", Value=6)]
        EnCollect = 6,
        [ProtoEnum(Name="EnTime", Value=7)]
        EnTime = 7,
        [ProtoEnum(Name="EnIce", Value=8)]
        EnIce = 8,
        [ProtoEnum(Name="EnSnow", Value=9)]
        EnSnow = 9,
        [ProtoEnum(Name="EnCaterpillar", Value=10)]
        EnCaterpillar = 10,
        [ProtoEnum(Name="EnInfect", Value=11)]
        EnInfect = 11,
        [ProtoEnum(Name="EnCrown", Value=12)]
        EnCrown = 12,
        [ProtoEnum(Name="EnHairBulb", Value=13)]
        EnHairBulb = 13,
        [ProtoEnum(Name="EnDemon", Value=14)]
        EnDemon = 14,
        [ProtoEnum(Name="EnMagicStone", Value=15)]
        EnMagicStone = 15,
        [ProtoEnum(Name="EnGiftBox", Value=16)]
        EnGiftBox = 16,
        [ProtoEnum(Name="EnTreasureChest", Value=17)]
        EnTreasureChest = 17
    }

    /// <summary>
    /// Numbered implicitly from 0 to 6 by position, so the order of members is part of the wire
    /// format. Moving GS_Draw above GS_AVictory would change its C# value to 3 while its attribute
    /// still says 5.
    /// </summary>
    [ProtoContract(Name="GameStatus")]
    public enum GameStatus
    {
        [ProtoEnum(Name="GS_PARPER", Value=0)]
        GS_PARPER,
        [ProtoEnum(Name="GS_ARound", Value=1)]
        GS_ARound,
        [ProtoEnum(Name="GS_BRound", Value=2)]
        GS_BRound,
        [ProtoEnum(Name="GS_AVictory", Value=3)]
        GS_AVictory,
        [ProtoEnum(Name="GS_BVictory", Value=4)]
        GS_BVictory,
        [ProtoEnum(Name="GS_Draw", Value=5)]
        GS_Draw,
        [ProtoEnum(Name="GS_Destroy", Value=6)]
        GS_Destroy
    }

    [ProtoContract(Name="LogicType")]
    public enum LogicType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a named action, and the six actions run with no gaps
        /// up to 6.
        /// </summary>
        [ProtoEnum(Name="LT_DoExchange", Value=1)]
        LT_DoExchange = 1,
        [ProtoEnum(Name="LT_UseTools", Value=2)]
        LT_UseTools = 2,
        [ProtoEnum(Name="LT_RetireRace", Value=3)]
        LT_RetireRace = 3,
        [ProtoEnum(Name="LT_ChangeRound", Value=4)]
        LT_ChangeRound = 4,
        [ProtoEnum(Name="LT_ForceVictory", Value=5)]
        LT_ForceVictory = 5,
        [ProtoEnum(Name="LT_BuyProps", Value=6)]
        LT_BuyProps = 6
    }

    /// <summary>
    /// Has only two states, 0 and 1, so a zero-initialized value reads as MPS_UnSignUp.
    /// </summary>
    [ProtoContract(Name="MatchPlayerState")]
    public enum MatchPlayerState
    {
        [ProtoEnum(Name="MPS_UnSignUp", Value=0)]
        MPS_UnSignUp,
        [ProtoEnum(Name="MPS_SignUp", Value=1)]
        MPS_SignUp
    }

    /// <summary>
    /// Implicitly numbered from 0 to 6. A new operation belongs after RoomOpType_Join with Value 7,
    /// so that existing numbers stay put.
    /// </summary>
    [ProtoContract(Name="MatchRoomOpType")]
    public enum MatchRoomOpType
    {
        [ProtoEnum(Name="RoomOpType_Normal", Value=0)]
        RoomOpType_Normal,
        [ProtoEnum(Name="RoomOpType_Update", Value=1)]
        RoomOpType_Update,
        [ProtoEnum(Name="RoomOpType_Kick", Value=2)]
        RoomOpType_Kick,
        [ProtoEnum(Name="RoomOpType_Reconnect", Value=3)]
        RoomOpType_Reconnect,
        [ProtoEnum(Name="RoomOpType_Leave", Value=4)]
        RoomOpType_Leave,
        [ProtoEnum(Name="RoomOpType_Confirm", Value=5)]
        RoomOpType_Confirm,
        [ProtoEnum(Name="RoomOpType_Join", Value=6)]
        RoomOpType_Join
    }

    /// <summary>
    /// Implicit values run from 0 to 3, so RoomState_StateLess is the zero default.
    /// </summary>
    [ProtoContract(Name="MatchRoomState")]
    public enum MatchRoomState
    {
        [ProtoEnum(Name="RoomState_StateLess", Value=0)]
        RoomState_StateLess,
        [ProtoEnum(Name="RoomState_Ready", Value=1)]
        RoomState_Ready,
        [ProtoEnum(Name="RoomState_Play", Value=2)]
        RoomState_Play,
        [ProtoEnum(Name="RoomState_End", Value=3)]
        RoomState_End
    }

    /// <summary>
    /// Seven implicit values, StateLess at 0 through Finish at 6, so a default MatchState reads as
    /// StateLess.
    /// </summary>
    [ProtoContract(Name="MatchState")]
    public enum MatchState
    {
        [ProtoEnum(Name="StateLess", Value=0)]
        StateLess,
        [ProtoEnum(Name="Wait", Value=1)]
        Wait,
        [ProtoEnum(Name="Match", Value=2)]
        Match,
        [ProtoEnum(Name="Confirm", Value=3)]
        Confirm,
        [ProtoEnum(Name="Ready", Value=4)]
        Ready,
        [ProtoEnum(Name="Fight", Value=5)]
        Fight,
        [ProtoEnum(Name="Finish", Value=6)]
        Finish
    }

    /// <summary>
    /// Seventeen members are numbered implicitly from 0 to 16, with None as the zero default. The
    /// next kind appended after StageBattle would take 17 and needs Value=17 in its attribute.
    /// </summary>
    [ProtoContract(Name="MatchType")]
    public enum MatchType
    {
        [ProtoEnum(Name="None", Value=0)]
        None,
        [ProtoEnum(Name="Room", Value=1)]
        Room,
        [ProtoEnum(Name="Ladder", Value=2)]
        Ladder,
        [ProtoEnum(Name="Battle", Value=3)]
        Battle,
        [ProtoEnum(Name="Official", Value=4)]
        Official,
        [ProtoEnum(Name="StoryBattle", Value=5)]
        StoryBattle,
        [ProtoEnum(Name="OfficialStory", Value=6)]
        OfficialStory,
        [ProtoEnum(Name="DemoGame", Value=7)]
        DemoGame,
        [ProtoEnum(Name="DemoStoryBattle", Value=8)]
        DemoStoryBattle,
        [ProtoEnum(Name="StoryGatherBattle", Value=9)]
        StoryGatherBattle,
        [ProtoEnum(Name="GuideFight", Value=10)]
        GuideFight,
        [ProtoEnum(Name="PKStoryGatherBattle", Value=11)]
        PKStoryGatherBattle,
        [ProtoEnum(Name="PKStageGatherBattle", Value=12)]
        PKStageGatherBattle,
        [ProtoEnum(Name="ChallenageBattle", Value=13)]
        ChallenageBattle,
        [ProtoEnum(Name="Replay", Value=14)]
        Replay,
        [ProtoEnum(Name="StoryShopBattle", Value=15)]
        StoryShopBattle,
        [ProtoEnum(Name="StageBattle", Value=16)]
        StageBattle
    }
}
