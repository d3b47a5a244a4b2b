/*
 * Declares the enum types carried in messages and serialized with protobuf-net. Each type has a
 * ProtoContract whose Name equals its C# name, and each member has a ProtoEnum whose Name and
 * Value repeat the member's own name and number. The integer written on the wire is therefore the
 * C# value, and casting a member to int gives that number. Two types, RelationType and ScoreType,
 * give one number to more than one member, so those members cannot be told apart after decoding.
 * Changing any number alters what already encoded data decodes to, so a new member needs an unused
 * number.
 */
namespace Msg {
    /// <summary>
    /// NoticeType runs from 0 to 2 without gaps. NT_My holds 0, so it is what default(NoticeType)
    /// or a fresh field of this type contains.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "NoticeType")]
    public enum NoticeType {
        [ProtoBuf.ProtoEnum(Name = "NT_My", Value = 0)]
        NT_My = 0,

        [ProtoBuf.ProtoEnum(Name = "NT_Stage", Value = 1)]
        NT_Stage = 1,

        [ProtoBuf.ProtoEnum(Name = "NT_Story", Value = 2)]
        NT_Story = 2,
    }

    /// <summary>
    /// OperationResult has three values, so it cannot be treated as a bool: OROther (2) is neither
    /// ORFalse (0) nor ORTrue (1). A zeroed field reads as ORFalse.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "OperationResult")]
    public enum OperationResult {
        [ProtoBuf.ProtoEnum(Name = "ORFalse", Value = 0)]
        ORFalse = 0,

        [ProtoBuf.ProtoEnum(Name = "ORTrue", Value = 1)]
        ORTrue = 1,

        [ProtoBuf.ProtoEnum(Name = "OROther", Value = 2)]
        OROther = 2,
    }

    /// <summary>
    /// PT_Player holds 0, so an unassigned PlayerType field reads as PT_Player, not PT_Robot.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "PlayerType")]
    public enum PlayerType {
        [ProtoBuf.ProtoEnum(Name = "PT_Player", Value = 0)]
        PT_Player = 0,

        [ProtoBuf.ProtoEnum(Name = "PT_Robot", Value = 1)]
        PT_Robot = 1,
    }

    /// <summary>
    /// RankBoardType starts at 1 and has no member for 0, so default(RankBoardType) is a number
    /// with no name: ToString gives "0" and Enum.IsDefined returns false for it. Values 1 to 7
    /// follow with no gaps.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "RankBoardType")]
    public enum RankBoardType {
        [ProtoBuf.ProtoEnum(Name = "Level", Value = 1)]
        Level = 1,

        [ProtoBuf.ProtoEnum(Name = "FightingForce", Value = 2)]
        FightingForce = 2,

        [ProtoBuf.ProtoEnum(Name = "Gold", Value = 3)]
        Gold = 3,

        [ProtoBuf.ProtoEnum(Name = "Arena", Value = 4)]
        Arena = 4,

        [ProtoBuf.ProtoEnum(Name = "Tower", Value = 5)]
        Tower = 5,

        [ProtoBuf.ProtoEnum(Name = "MatchScore", Value = 6)]
        MatchScore = 6,

        [ProtoBuf.ProtoEnum(Name = "DailyQuest", Value = 7)]
        DailyQuest = 7,
    }

    /// <summary>
    /// RelationStart aliases Friend at 0 and RelationEnd aliases Apply at 2, bounding the values 0
    /// to 2. Because aliases share a number, RelationType.RelationEnd == RelationType.Apply is
    /// true, and a switch may list only one name for each shared number. A 2 decoded from a message
    /// cannot show which of the two names the sender used.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "RelationType")]
    public enum RelationType {
        /// <summary>
        ///好友关系开始
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "RelationStart", Value = 0)]
        RelationStart = 0,

        /// <summary>
        /// 好友
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "Friend", Value = 0)]
        Friend = 0,

        /// <summary>
        /// BlackList at 1 is the only value in the 0 to 2 range that has a single name.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "BlackList", Value = 1)]
        BlackList = 1,

        /// <summary>
        /// 加我为好友
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "Apply", Value = 2)]
        Apply = 2,

        /// <summary>
        ///好友关系结束
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "RelationEnd", Value = 2)]
        RelationEnd = 2,
    }

    /// <summary>
    /// RT_Target holds 0, so it is the value of an unassigned RollTargetType field.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "RollTargetType")]
    public enum RollTargetType {
        [ProtoBuf.ProtoEnum(Name = "RT_Target", Value = 0)]
        RT_Target = 0,

        [ProtoBuf.ProtoEnum(Name = "RT_Auto", Value = 1)]
        RT_Auto = 1,
    }

    /// <summary>
    /// RT_ALL takes 0, so a zeroed RoomType field reads as RT_ALL rather than RT_PUBLIC or RT_FREE.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "RoomType")]
    public enum RoomType {
        [ProtoBuf.ProtoEnum(Name = "RT_ALL", Value = 0)]
        RT_ALL = 0,

        [ProtoBuf.ProtoEnum(Name = "RT_PUBLIC", Value = 1)]
        RT_PUBLIC = 1,

        [ProtoBuf.ProtoEnum(Name = "RT_FREE", Value = 2)]
        RT_FREE = 2,
    }

    [ProtoBuf.ProtoContract(Name = "RuleType")]
    public enum RuleType {
        [ProtoBuf.ProtoEnum(Name = "RT_Eliminate", Value = 0)]
        RT_Eliminate = 0,

        [ProtoBuf.ProtoEnum(Name = "RT_Collect", Value = 1)]
        RT_Collect = 1,
    }

    /// <summary>
    /// ScoreType members share numbers: ST_CreateBird, ST_CreateHor and ST_CreateVel are all 10,
    /// and the three Explode members ending in _Bird are all 450. ST_ExplodeGG, ST_ExplodeBlackB
    /// and ST_STEPSCORE are all 1500. Members with one number compare equal, cannot be separate
    /// case labels in one switch, and decode identically. No member holds 0, so default(ScoreType)
    /// matches no name.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "ScoreType")]
    public enum ScoreType {
        [ProtoBuf.ProtoEnum(Name = "ST_CreateBird", Value = 10)]
        ST_CreateBird = 10,

        [ProtoBuf.ProtoEnum(Name = "ST_CreateHor", Value = 10)]
        ST_CreateHor = 10,

        [ProtoBuf.ProtoEnum(Name = "ST_CreateVel", Value = 10)]
        ST_CreateVel = 10,

        [ProtoBuf.ProtoEnum(Name = "ST_CreateGold", Value = 20)]
        ST_CreateGold = 20,

        [ProtoBuf.ProtoEnum(Name = "ST_CreateBlack", Value = 50)]
        ST_CreateBlack = 50,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeBB", Value = 400)]
        ST_ExplodeBB = 400,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeHor_Bird", Value = 450)]
        ST_ExplodeHor_Bird = 450,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeVel_Bird", Value = 450)]
        ST_ExplodeVel_Bird = 450,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeGold_Bird", Value = 450)]
        ST_ExplodeGold_Bird = 450,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeHV", Value = 500)]
        ST_ExplodeHV = 500,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeGHV", Value = 1000)]
        ST_ExplodeGHV = 1000,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeGG", Value = 1500)]
        ST_ExplodeGG = 1500,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeBlackB", Value = 1500)]
        ST_ExplodeBlackB = 1500,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeBlackHV", Value = 2000)]
        ST_ExplodeBlackHV = 2000,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeBlackG", Value = 2500)]
        ST_ExplodeBlackG = 2500,

        [ProtoBuf.ProtoEnum(Name = "ST_ExplodeBlackBlack", Value = 5000)]
        ST_ExplodeBlackBlack = 5000,

        /// <summary>
        /// ST_STEPSCORE comes last in the declaration, but its 1500 is below ST_ExplodeBlackHV's
        /// 2000, so declaration order is not numeric order here.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = "ST_STEPSCORE", Value = 1500)]
        ST_STEPSCORE = 1500,
    }

    /// <summary>
    /// SocialType has no [Flags] attribute, yet FollowEachOther's 3 equals Follow | Fans (1 | 2),
    /// so combining those two with | yields FollowEachOther exactly. Nothing at 0 is the default.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "SocialType")]
    public enum SocialType {
        [ProtoBuf.ProtoEnum(Name = "Nothing", Value = 0)]
        Nothing = 0,

        [ProtoBuf.ProtoEnum(Name = "Follow", Value = 1)]
        Follow = 1,

        [ProtoBuf.ProtoEnum(Name = "Fans", Value = 2)]
        Fans = 2,

        [ProtoBuf.ProtoEnum(Name = "FollowEachOther", Value = 3)]
        FollowEachOther = 3,
    }

    /// <summary>
    /// StageSortModel runs from 0 to 4 without gaps, and SSM_CreateDesc at 0 is the default.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "StageSortModel")]
    public enum StageSortModel {
        [ProtoBuf.ProtoEnum(Name = "SSM_CreateDesc", Value = 0)]
        SSM_CreateDesc = 0,

        [ProtoBuf.ProtoEnum(Name = "SSM_CreateAesc", Value = 1)]
        SSM_CreateAesc = 1,

        [ProtoBuf.ProtoEnum(Name = "SSM_UpdateDesc", Value = 2)]
        SSM_UpdateDesc = 2,

        [ProtoBuf.ProtoEnum(Name = "SSM_MostDown", Value = 3)]
        SSM_MostDown = 3,

        [ProtoBuf.ProtoEnum(Name = "SSM_LessDown", Value = 4)]
        SSM_LessDown = 4,
    }

    /// <summary>
    /// TG_Item_Type numbers come in groups with gaps: 0 to 5, 10 to 20, 30 and 31, then 41, 51, 61,
    /// 71, 81 and 82. A number inside a gap, such as 6 or 40, still casts to this type without
    /// error but matches no name, and Enum.IsDefined returns false for it. TG_ITEM_TYPE_NONE at 0
    /// is the default.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "TG_Item_Type")]
    public enum TG_Item_Type {
        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_NONE", Value = 0)]
        TG_ITEM_TYPE_NONE = 0,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_NULL", Value = 1)]
        TG_ITEM_TYPE_NULL = 1,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_BLANK", Value = 2)]
        TG_ITEM_TYPE_BLANK = 2,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_CROSS", Value = 3)]
        TG_ITEM_TYPE_CROSS = 3,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_INFECT", Value = 4)]
        TG_ITEM_TYPE_INFECT = 4,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_PEAPIT", Value = 5)]
        TG_ITEM_TYPE_PEAPIT = 5,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_NORMAL", Value = 10)]
        TG_ITEM_TYPE_NORMAL = 10,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_EFFECT", Value = 11)]
        TG_ITEM_TYPE_EFFECT = 11,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_GIFT", Value = 12)]
        TG_ITEM_TYPE_GIFT = 12,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_TOOLBOX", Value = 13)]
        TG_ITEM_TYPE_TOOLBOX = 13,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_NUST", Value = 14)]
        TG_ITEM_TYPE_NUST = 14,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_MAGICSTONE", Value = 15)]
        TG_ITEM_TYPE_MAGICSTONE = 15,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_EGG", Value = 16)]
        TG_ITEM_TYPE_EGG = 16,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_PEA", Value = 17)]
        TG_ITEM_TYPE_PEA = 17,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_GEM", Value = 18)]
        TG_ITEM_TYPE_GEM = 18,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_VENOM", Value = 19)]
        TG_ITEM_TYPE_VENOM = 19,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_DISCOLOR", Value = 20)]
        TG_ITEM_TYPE_DISCOLOR = 20,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_ICE", Value = 30)]
        TG_ITEM_TYPE_ICE = 30,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_FLOWICE", Value = 31)]
        TG_ITEM_TYPE_FLOWICE = 31,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_MESH", Value = 41)]
        TG_ITEM_TYPE_MESH = 41,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_CLOUD", Value = 51)]
        TG_ITEM_TYPE_CLOUD = 51,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_RAILING", Value = 61)]
        TG_ITEM_TYPE_RAILING = 61,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_VENONAT", Value = 71)]
        TG_ITEM_TYPE_VENONAT = 71,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_CATERPILLAR", Value = 81)]
        TG_ITEM_TYPE_CATERPILLAR = 81,

        [ProtoBuf.ProtoEnum(Name = "TG_ITEM_TYPE_BELTS", Value = 82)]
        TG_ITEM_TYPE_BELTS = 82,
    }

    /// <summary>
    /// ToolType runs from 1 to 10 without gaps and has no 0 member, so an unassigned ToolType field
    /// holds a value with no name.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "ToolType")]
    public enum ToolType {
        [ProtoBuf.ProtoEnum(Name = "TT_REFRESH", Value = 1)]
        TT_REFRESH = 1,

        [ProtoBuf.ProtoEnum(Name = "TT_PONG", Value = 2)]
        TT_PONG = 2,

        [ProtoBuf.ProtoEnum(Name = "TT_HOR", Value = 3)]
        TT_HOR = 3,

        [ProtoBuf.ProtoEnum(Name = "TT_VER", Value = 4)]
        TT_VER = 4,

        [ProtoBuf.ProtoEnum(Name = "TT_GOLD", Value = 5)]
        TT_GOLD = 5,

        [ProtoBuf.ProtoEnum(Name = "TT_SWAP", Value = 6)]
        TT_SWAP = 6,

        [ProtoBuf.ProtoEnum(Name = "TT_ADDSTEP3", Value = 7)]
        TT_ADDSTEP3 = 7,

        [ProtoBuf.ProtoEnum(Name = "TT_ADDSTEP5", Value = 8)]
        TT_ADDSTEP5 = 8,

        [ProtoBuf.ProtoEnum(Name = "TT_ADDTime10", Value = 9)]
        TT_ADDTime10 = 9,

        [ProtoBuf.ProtoEnum(Name = "TT_ADDTime20", Value = 10)]
        TT_ADDTime20 = 10,
    }

    /// <summary>
    /// TriggerLogic members use their short names both in C# and on the wire, numbered 0 to 5 in
    /// declaration order, so gt is the default.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "TriggerLogic")]
    public enum TriggerLogic {
        [ProtoBuf.ProtoEnum(Name = "gt", Value = 0)]
        gt = 0,

        [ProtoBuf.ProtoEnum(Name = "lt", Value = 1)]
        lt = 1,

        [ProtoBuf.ProtoEnum(Name = "eq", Value = 2)]
        eq = 2,

        [ProtoBuf.ProtoEnum(Name = "gte", Value = 3)]
        gte = 3,

        [ProtoBuf.ProtoEnum(Name = "lte", Value = 4)]
        lte = 4,

        [ProtoBuf.ProtoEnum(Name = "ne", Value = 5)]
        ne = 5,
    }

    /// <summary>
    /// VT_ScoreOnTime holds 0 and is therefore the default of an unassigned VictoryType field.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = "VictoryType")]
    public enum VictoryType {
        [ProtoBuf.ProtoEnum(Name = "VT_ScoreOnTime", Value = 0)]
        VT_ScoreOnTime = 0,

        [ProtoBuf.ProtoEnum(Name = "VT_TargetOnTime", Value = 1)]
        VT_TargetOnTime = 1,
    }
}
