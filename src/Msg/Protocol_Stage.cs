/*
 * Defines the protobuf-net messages for user-made stages and what goes with them: the board,
 * drops, goals, chests, skins, players, replay moves, items and story scenes. PbTGStage is the
 * root message and nests PbPlayer, PbBlock, PbDropBlock, PbTaskTarget, PbPropChest, PbRollTarget,
 * PbCaterpillar, PbItemMotif and PbBelts as sub-messages. Each member is known on the wire only by
 * its tag number, so a tag must never be changed or reused; the Name strings only label the
 * schema. Every collection is get-only and created at construction, so it is never null and
 * deserializing adds into it.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Msg
{
    /// <summary>
    /// Goal targets that are not blocks: the cells in one's own infect colour (3) or the
    /// enemy's (4), numbered as the infect buttons are, 1000 + colour.
    /// </summary>
    [ProtoContract(Name=@"GameTaskTargetType")]
    public enum GameTaskTargetType
    {
        /// <summary>
        /// The ProtoEnum Value and the C# value must stay equal; the wire carries the number, not
        /// the name.
        /// </summary>
        [ProtoEnum(Name=@"GTTT_SELF_INFECT", Value=1003)]
        GTTT_SELF_INFECT = 1003,
        /// <summary>
        /// For example, enemy colour 4 gives 1000 + 4 = 1004, the value written here.
        /// </summary>
        [ProtoEnum(Name=@"GTTT_ENEMY_INFECT", Value=1004)]
        GTTT_ENEMY_INFECT = 1004
    }

    /// <summary>
    /// A board cell: the seven layer ids.
    /// </summary>
    [ProtoContract(Name=@"PbBlock")]
    public class PbBlock
    {
        /// <summary>
        /// Tags 1 to 7 follow Id1 to Id7. By default protobuf-net leaves a zero id off the wire and
        /// reads it back as 0, so a zero layer costs no bytes.
        /// </summary>
        [ProtoMember(1, Name=@"Id1")]
        public int Id1 { get; set; }
        [ProtoMember(2, Name=@"Id2")]
        public int Id2 { get; set; }
        [ProtoMember(3, Name=@"Id3")]
        public int Id3 { get; set; }
        [ProtoMember(4, Name=@"Id4")]
        public int Id4 { get; set; }
        [ProtoMember(5, Name=@"Id5")]
        public int Id5 { get; set; }
        [ProtoMember(6, Name=@"Id6")]
        public int Id6 { get; set; }
        [ProtoMember(7, Name=@"Id7")]
        public int Id7 { get; set; }
    }

    /// <summary>
    /// The ids a drop point lets fall, in order.
    /// </summary>
    [ProtoContract(Name=@"PbDropBlock")]
    public class PbDropBlock
    {
        /// <summary>
        /// Decoded ids are appended to this existing list. An empty list writes no bytes and reads
        /// back as empty, not null.
        /// </summary>
        [ProtoMember(1, Name=@"DropIds")]
        public List<int> DropIds { get; } = new List<int>();
    }

    /// <summary>
    /// A goal: the block to clear, how many, how many so far.
    /// </summary>
    [ProtoContract(Name=@"PbTaskTarget")]
    public class PbTaskTarget
    {
        /// <summary>
        /// Target is an int so that it can hold either a block id or a GameTaskTargetType value
        /// such as 1003.
        /// </summary>
        [ProtoMember(1, Name=@"Target")]
        public int Target { get; set; }
        [ProtoMember(2, Name=@"Num")]
        public int Num { get; set; }
        /// <summary>
        /// Cur travels with Num, so progress is kept through a save or a send. For example, Num 10
        /// and Cur 4 leaves 6 to go.
        /// </summary>
        [ProtoMember(3, Name=@"Cur")]
        public int Cur { get; set; }
    }

    /// <summary>
    /// A goal row that the board scrolls to.
    /// </summary>
    [ProtoContract(Name=@"PbRollTarget")]
    public class PbRollTarget
    {
        [ProtoMember(1, Name=@"Type")]
        public int Type { get; set; }
        /// <summary>
        /// The property and wire name are spelled SerchRow. Renaming the property is safe for
        /// binary data as long as tag 2 stays.
        /// </summary>
        [ProtoMember(2, Name=@"SerchRow")]
        public int SerchRow { get; set; }
        [ProtoMember(3, Name=@"RollNum")]
        public int RollNum { get; set; }
        [ProtoMember(4, Name=@"IsTargetAdd")]
        public bool IsTargetAdd { get; set; }
        /// <summary>
        /// Each PbTaskTarget is nested as its own length-delimited sub-message inside this record.
        /// </summary>
        [ProtoMember(5, Name=@"Targets")]
        public List<PbTaskTarget> Targets { get; } = new List<PbTaskTarget>();
    }

    /// <summary>
    /// A chest on the board and the props it gives.
    /// </summary>
    [ProtoContract(Name=@"PbPropChest")]
    public class PbPropChest
    {
        [ProtoMember(1, Name=@"Idx")]
        public int Idx { get; set; }
        /// <summary>
        /// PropIds, PropNums and PropWeights are three separate repeated fields. Nothing in the
        /// message keeps their lengths equal, so any pairing by index rests on the code that fills
        /// and reads them.
        /// </summary>
        [ProtoMember(2, Name=@"PropIds")]
        public List<int> PropIds { get; } = new List<int>();
        [ProtoMember(3, Name=@"PropNums")]
        public List<int> PropNums { get; } = new List<int>();
        [ProtoMember(4, Name=@"PropWeights")]
        public List<int> PropWeights { get; } = new List<int>();
        [ProtoMember(5, Name=@"HitTimes")]
        public int HitTimes { get; set; }
        [ProtoMember(6, Name=@"GetByRamdom")]
        public bool GetByRamdom { get; set; }
    }

    /// <summary>
    /// The board indices a caterpillar covers.
    /// </summary>
    [ProtoContract(Name=@"PbCaterpillar")]
    public class PbCaterpillar
    {
        /// <summary>
        /// Repeated fields keep their order on the wire, so Body comes back in the order it was
        /// written.
        /// </summary>
        [ProtoMember(1, Name=@"Body")]
        public List<int> Body { get; } = new List<int>();
    }

    /// <summary>
    /// A conveyor belt: where pieces enter and leave, and the cells between.
    /// </summary>
    [ProtoContract(Name=@"PbBelts")]
    public class PbBelts
    {
        /// <summary>
        /// EnterId and ExitId are single ints beside the Bodies list. Nothing here checks that they
        /// appear in it.
        /// </summary>
        [ProtoMember(1, Name=@"EnterId")]
        public int EnterId { get; set; }
        [ProtoMember(2, Name=@"ExitId")]
        public int ExitId { get; set; }
        [ProtoMember(3, Name=@"Bodies")]
        public List<int> Bodies { get; } = new List<int>();
    }

    /// <summary>
    /// The skin of one element.
    /// </summary>
    [ProtoContract(Name=@"PbItemMotif")]
    public class PbItemMotif
    {
        [ProtoMember(1, Name=@"Id")]
        public int Id { get; set; }
        /// <summary>
        /// A null Texture is left off the wire entirely.
        /// </summary>
        [ProtoMember(2, Name=@"Texture")]
        public string Texture { get; set; }
    }

    /// <summary>
    /// A player as other players see them.
    /// </summary>
    [ProtoContract(Name=@"PbPlayer")]
    public class PbPlayer
    {
        /// <summary>
        /// Id is a 64-bit long, while ServerId and CurServerId are 32-bit ints. They are separate
        /// fields, so nothing makes the two server ids agree.
        /// </summary>
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"ServerId")]
        public int ServerId { get; set; }
        [ProtoMember(3, Name=@"CurServerId")]
        public int CurServerId { get; set; }
        [ProtoMember(4, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(5, Name=@"Avatar")]
        public string Avatar { get; set; }
        [ProtoMember(6, Name=@"LadderLv")]
        public int LadderLv { get; set; }
        [ProtoMember(7, Name=@"LadderStar")]
        public int LadderStar { get; set; }
        [ProtoMember(8, Name=@"State")]
        public int State { get; set; }
        [ProtoMember(9, Name=@"Rank")]
        public int Rank { get; set; }
        [ProtoMember(10, Name=@"Model")]
        public int Model { get; set; }
        [ProtoMember(11, Name=@"Nationality")]
        public int Nationality { get; set; }
        [ProtoMember(12, Name=@"NeedGuild")]
        public bool NeedGuild { get; set; }
    }

    /// <summary>
    /// A stage as it is stored and sent; TG_Stage is its model.
    /// </summary>
    [ProtoContract(Name=@"PbTGStage")]
    public class PbTGStage
    {
        /// <summary>
        /// StageId, CreateTime and UpdateTime are plain longs; this message does not fix what units
        /// they hold.
        /// </summary>
        [ProtoMember(1, Name=@"StageId")]
        public long StageId { get; set; }
        [ProtoMember(2, Name=@"CreateTime")]
        public long CreateTime { get; set; }
        [ProtoMember(3, Name=@"UpdateTime")]
        public long UpdateTime { get; set; }
        [ProtoMember(4, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(5, Name=@"Dec")]
        public string Dec { get; set; }
        /// <summary>
        /// Author nests a whole PbPlayer. When it is null nothing is written, and a reader gets
        /// null back.
        /// </summary>
        [ProtoMember(6, Name=@"Author")]
        public PbPlayer Author { get; set; }
        [ProtoMember(7, Name=@"TextureUrl")]
        public string TextureUrl { get; set; }
        /// <summary>
        /// MoneyType and Cost are plain ints, the same pair that PbStageMotif and PbMotifInfo carry
        /// under their own tags.
        /// </summary>
        [ProtoMember(8, Name=@"MoneyType")]
        public int MoneyType { get; set; }
        [ProtoMember(9, Name=@"Cost")]
        public int Cost { get; set; }
        [ProtoMember(10, Name=@"VoiceUrl")]
        public string VoiceUrl { get; set; }
        [ProtoMember(11, Name=@"VoiceTime")]
        public int VoiceTime { get; set; }
        [ProtoMember(12, Name=@"SingelModel")]
        public bool SingelModel { get; set; }
        [ProtoMember(13, Name=@"RuleType")]
        public int RuleType { get; set; }
        [ProtoMember(14, Name=@"StageVictoryType")]
        public int StageVictoryType { get; set; }
        [ProtoMember(15, Name=@"StoryType")]
        public int StoryType { get; set; }
        [ProtoMember(16, Name=@"Time")]
        public int Time { get; set; }
        [ProtoMember(17, Name=@"FishNum")]
        public int FishNum { get; set; }
        [ProtoMember(18, Name=@"LinkNum")]
        public int LinkNum { get; set; }
        [ProtoMember(19, Name=@"PropNum")]
        public int PropNum { get; set; }
        /// <summary>
        /// Tags 20 to 27 are a run of bools. protobuf-net writes false as absent by default, so
        /// only the true flags take space.
        /// </summary>
        [ProtoMember(20, Name=@"CanCreateFish")]
        public bool CanCreateFish { get; set; }
        [ProtoMember(21, Name=@"IsTargetAdd")]
        public bool IsTargetAdd { get; set; }
        [ProtoMember(22, Name=@"RollTargetIsVictory")]
        public bool RollTargetIsVictory { get; set; }
        [ProtoMember(23, Name=@"IsCanUseProp")]
        public bool IsCanUseProp { get; set; }
        [ProtoMember(24, Name=@"IsUsePropInBag")]
        public bool IsUsePropInBag { get; set; }
        [ProtoMember(25, Name=@"IsAddInfectJudge")]
        public bool IsAddInfectJudge { get; set; }
        [ProtoMember(26, Name=@"IsOfficial")]
        public bool IsOfficial { get; set; }
        [ProtoMember(27, Name=@"IsDefaultMotif")]
        public bool IsDefaultMotif { get; set; }
        /// <summary>
        /// Block order is kept on the wire. Nothing in the message fixes how many cells a board
        /// has.
        /// </summary>
        [ProtoMember(28, Name=@"Blocks")]
        public List<PbBlock> Blocks { get; } = new List<PbBlock>();
        [ProtoMember(29, Name=@"DropBlocks")]
        public List<PbDropBlock> DropBlocks { get; } = new List<PbDropBlock>();
        /// <summary>
        /// Targets1 and Targets2 share one type and differ only by tags 30 and 31. Swapping the
        /// tags would silently swap the two lists in every stored stage.
        /// </summary>
        [ProtoMember(30, Name=@"Targets1")]
        public List<PbTaskTarget> Targets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(31, Name=@"Targets2")]
        public List<PbTaskTarget> Targets2 { get; } = new List<PbTaskTarget>();
        /// <summary>
        /// ItemIds and ItemNums are separate lists with no enforced equal length; as with chest
        /// props, any pairing by index is up to the callers.
        /// </summary>
        [ProtoMember(32, Name=@"ItemIds")]
        public List<int> ItemIds { get; } = new List<int>();
        [ProtoMember(33, Name=@"ItemNums")]
        public List<int> ItemNums { get; } = new List<int>();
        [ProtoMember(34, Name=@"PropChests")]
        public List<PbPropChest> PropChests { get; } = new List<PbPropChest>();
        /// <summary>
        /// ARollTargets, BRollTargets and AutoRollTargets are three lists of one type, told apart
        /// only by tags 35, 36 and 37.
        /// </summary>
        [ProtoMember(35, Name=@"ARollTargets")]
        public List<PbRollTarget> ARollTargets { get; } = new List<PbRollTarget>();
        [ProtoMember(36, Name=@"BRollTargets")]
        public List<PbRollTarget> BRollTargets { get; } = new List<PbRollTarget>();
        [ProtoMember(37, Name=@"AutoRollTargets")]
        public List<PbRollTarget> AutoRollTargets { get; } = new List<PbRollTarget>();
        [ProtoMember(38, Name=@"Caterpillars")]
        public List<PbCaterpillar> Caterpillars { get; } = new List<PbCaterpillar>();
        [ProtoMember(39, Name=@"SetColorNumElement")]
        public List<int> SetColorNumElement { get; } = new List<int>();
        [ProtoMember(40, Name=@"ItemMotifs")]
        public List<PbItemMotif> ItemMotifs { get; } = new List<PbItemMotif>();
        /// <summary>
        /// Tag 41 sits between the motif lists, so tags are not grouped by topic. Tags 1 to 66 are
        /// all taken, so a new member needs 67 or higher.
        /// </summary>
        [ProtoMember(41, Name=@"IsChangeedDropStage")]
        public bool IsChangeedDropStage { get; set; }
        [ProtoMember(42, Name=@"DefaultItemMotifs")]
        public List<PbItemMotif> DefaultItemMotifs { get; } = new List<PbItemMotif>();
        [ProtoMember(43, Name=@"MotifTextures")]
        public List<string> MotifTextures { get; } = new List<string>();
        [ProtoMember(44, Name=@"EggsList")]
        public List<int> EggsList { get; } = new List<int>();
        [ProtoMember(45, Name=@"ChallenageId")]
        public long ChallenageId { get; set; }
        [ProtoMember(46, Name=@"ChallenageKey")]
        public string ChallenageKey { get; set; }
        [ProtoMember(47, Name=@"IsSubmitShop")]
        public bool IsSubmitShop { get; set; }
        [ProtoMember(48, Name=@"IsSubmitPKShop")]
        public bool IsSubmitPKShop { get; set; }
        /// <summary>
        /// The bools at tags 49 to 54 and the numbers Step and TimeLimitLength are separate fields,
        /// and the message does not check them against each other. For example, IsTimeLimit false
        /// with TimeLimitLength 60 is stored as given.
        /// </summary>
        [ProtoMember(49, Name=@"IsStepLimit")]
        public bool IsStepLimit { get; set; }
        [ProtoMember(50, Name=@"IsTimeLimit")]
        public bool IsTimeLimit { get; set; }
        [ProtoMember(51, Name=@"IsConditionLimit")]
        public bool IsConditionLimit { get; set; }
        [ProtoMember(52, Name=@"IsElementLimit1")]
        public bool IsElementLimit1 { get; set; }
        [ProtoMember(53, Name=@"IsElementLimit2")]
        public bool IsElementLimit2 { get; set; }
        [ProtoMember(54, Name=@"IsLimitUsePropCount")]
        public bool IsLimitUsePropCount { get; set; }
        [ProtoMember(55, Name=@"Step")]
        public int Step { get; set; }
        [ProtoMember(56, Name=@"TimeLimitLength")]
        public int TimeLimitLength { get; set; }
        /// <summary>
        /// The four limit lists, A and B each with 1 and 2, sit at tags 57 to 60. Keep each name on
        /// its tag.
        /// </summary>
        [ProtoMember(57, Name=@"ALimitTargets1")]
        public List<PbTaskTarget> ALimitTargets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(58, Name=@"BLimitTargets1")]
        public List<PbTaskTarget> BLimitTargets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(59, Name=@"ALimitTargets2")]
        public List<PbTaskTarget> ALimitTargets2 { get; } = new List<PbTaskTarget>();
        [ProtoMember(60, Name=@"BLimitTargets2")]
        public List<PbTaskTarget> BLimitTargets2 { get; } = new List<PbTaskTarget>();
        [ProtoMember(61, Name=@"IsSyncCollectTarget")]
        public bool IsSyncCollectTarget { get; set; }
        /// <summary>
        /// DropModel (a bool, tag 62) and DropModels (a list, tag 63) differ by one letter, but
        /// they are separate fields on the wire.
        /// </summary>
        [ProtoMember(62, Name=@"DropModel")]
        public bool DropModel { get; set; }
        [ProtoMember(63, Name=@"DropModels")]
        public List<int> DropModels { get; } = new List<int>();
        /// <summary>
        /// MotifGroupId and MotifGroupName are stored values, the same pair that PbMotifGroupInfo
        /// carries as Id and Name. Nothing here checks that they match a group.
        /// </summary>
        [ProtoMember(64, Name=@"MotifGroupId")]
        public long MotifGroupId { get; set; }
        [ProtoMember(65, Name=@"MotifGroupName")]
        public string MotifGroupName { get; set; }
        /// <summary>
        /// Each PbBelts is its own sub-message, so belts with different numbers of Bodies can sit
        /// side by side.
        /// </summary>
        [ProtoMember(66, Name=@"Belts")]
        public List<PbBelts> Belts { get; } = new List<PbBelts>();
    }

    /// <summary>
    /// A stage in a list: only what a list shows.
    /// </summary>
    [ProtoContract(Name=@"PbTGStageInfo")]
    public class PbTGStageInfo
    {
        /// <summary>
        /// These fields repeat some PbTGStage members under different tags; for example,
        /// StageVictoryType is tag 3 here and tag 14 there. Because of this, the two messages
        /// cannot be read as each other.
        /// </summary>
        [ProtoMember(1, Name=@"StageId")]
        public long StageId { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"StageVictoryType")]
        public int StageVictoryType { get; set; }
        [ProtoMember(4, Name=@"SingelModel")]
        public bool SingelModel { get; set; }
        [ProtoMember(5, Name=@"IsTimeLimit")]
        public bool IsTimeLimit { get; set; }
        [ProtoMember(6, Name=@"RuleType")]
        public int RuleType { get; set; }
    }

    /// <summary>
    /// One move of a match, as the replay log keeps it.
    /// </summary>
    [ProtoContract(Name=@"PbGameLogic")]
    public class PbGameLogic
    {
        [ProtoMember(1, Name=@"Serial")]
        public int Serial { get; set; }
        [ProtoMember(2, Name=@"PlayerId")]
        public long PlayerId { get; set; }
        /// <summary>
        /// The enum is sent as its integer value.
        /// </summary>
        [ProtoMember(3, Name=@"LogicType")]
        public LogicType LogicType { get; set; }
        [ProtoMember(4, Name=@"ToolType")]
        public int ToolType { get; set; }
        /// <summary>
        /// misc1 and misc2 are bare ints. This message does not fix what they mean.
        /// </summary>
        [ProtoMember(5, Name=@"misc1")]
        public int misc1 { get; set; }
        [ProtoMember(6, Name=@"misc2")]
        public int misc2 { get; set; }
    }

    /// <summary>
    /// An item and how many.
    /// </summary>
    [ProtoContract(Name=@"PbItem")]
    public class PbItem
    {
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"CfgId")]
        public int CfgId { get; set; }
        [ProtoMember(3, Name=@"Num")]
        public int Num { get; set; }
        [ProtoMember(4, Name=@"Smisc")]
        public string Smisc { get; set; }
    }

    /// <summary>
    /// A skin set as the shop sells it.
    /// </summary>
    [ProtoContract(Name=@"PbStageMotif")]
    public class PbStageMotif
    {
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"TextureUrl")]
        public string TextureUrl { get; set; }
        [ProtoMember(4, Name=@"MotifIntro")]
        public string MotifIntro { get; set; }
        [ProtoMember(5, Name=@"MoneyType")]
        public int MoneyType { get; set; }
        [ProtoMember(6, Name=@"Cost")]
        public int Cost { get; set; }
        [ProtoMember(7, Name=@"Author")]
        public PbPlayer Author { get; set; }
        [ProtoMember(8, Name=@"SetTop")]
        public bool SetTop { get; set; }
        /// <summary>
        /// Atlases keeps the order in which its strings were added.
        /// </summary>
        [ProtoMember(9, Name=@"Atlases")]
        public List<string> Atlases { get; } = new List<string>();
    }

    /// <summary>
    /// A skin set in a list.
    /// </summary>
    [ProtoContract(Name=@"PbMotifInfo")]
    public class PbMotifInfo
    {
        /// <summary>
        /// This is a subset of PbStageMotif with shifted tags: MoneyType is 4 here and 5 there, and
        /// Cost is 5 here and 6 there.
        /// </summary>
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"TextureUrl")]
        public string TextureUrl { get; set; }
        [ProtoMember(4, Name=@"MoneyType")]
        public int MoneyType { get; set; }
        [ProtoMember(5, Name=@"Cost")]
        public int Cost { get; set; }
    }

    /// <summary>
    /// A group of element skins.
    /// </summary>
    [ProtoContract(Name=@"PbMotifGroup")]
    public class PbMotifGroup
    {
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"Motifs")]
        public List<PbItemMotif> Motifs { get; } = new List<PbItemMotif>();
    }

    /// <summary>
    /// A skin group in a list.
    /// </summary>
    [ProtoContract(Name=@"PbMotifGroupInfo")]
    public class PbMotifGroupInfo
    {
        [ProtoMember(1, Name=@"Id")]
        public long Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        /// <summary>
        /// Count is sent on its own; this message has no list for it to be derived from.
        /// </summary>
        [ProtoMember(3, Name=@"Count")]
        public int Count { get; set; }
    }

    /// <summary>
    /// One line of a story scene.
    /// </summary>
    [ProtoContract(Name=@"PbDescData")]
    public class PbDescData
    {
        [ProtoMember(1, Name=@"DescText")]
        public string DescText { get; set; }
        [ProtoMember(2, Name=@"VoiceUrl")]
        public string VoiceUrl { get; set; }
        [ProtoMember(3, Name=@"DescPlayTime")]
        public int DescPlayTime { get; set; }
        [ProtoMember(4, Name=@"RecordLength")]
        public int RecordLength { get; set; }
        /// <summary>
        /// The lower-case id, both as a property and as a wire name, must be matched exactly by any
        /// code that reads it by name.
        /// </summary>
        [ProtoMember(5, Name=@"id")]
        public int id { get; set; }
        [ProtoMember(6, Name=@"TexUrl")]
        public string TexUrl { get; set; }
        [ProtoMember(7, Name=@"IsUseTex")]
        public bool IsUseTex { get; set; }
    }

    /// <summary>
    /// A story scene.
    /// </summary>
    [ProtoContract(Name=@"PbStoryPlot")]
    public class PbStoryPlot
    {
        [ProtoMember(1, Name=@"IsPlay")]
        public bool IsPlay { get; set; }
        [ProtoMember(2, Name=@"IndexBeginPlay")]
        public int IndexBeginPlay { get; set; }
        [ProtoMember(3, Name=@"PlotName")]
        public string PlotName { get; set; }
        [ProtoMember(4, Name=@"IsJumpOut")]
        public bool IsJumpOut { get; set; }
        [ProtoMember(5, Name=@"PlotId")]
        public int PlotId { get; set; }
        [ProtoMember(6, Name=@"DescTime")]
        public int DescTime { get; set; }
        /// <summary>
        /// DescDatas keeps its lines in the order they were added, each as a nested PbDescData.
        /// </summary>
        [ProtoMember(7, Name=@"DescDatas")]
        public List<PbDescData> DescDatas { get; } = new List<PbDescData>();
    }

    /// <summary>
    /// The scenes of a story, in play order.
    /// </summary>
    [ProtoContract(Name=@"PbStoryPlotDatas")]
    public class PbStoryPlotDatas
    {
        [ProtoMember(1, Name=@"StoryPlot")]
        public List<PbStoryPlot> StoryPlot { get; } = new List<PbStoryPlot>();
    }

    /// <summary>
    /// The comments a player has praised.
    /// </summary>
    [ProtoContract(Name=@"PbDiscussIdsZanData")]
    public class PbDiscussIdsZanData
    {
        /// <summary>
        /// DisIds holds strings, not numbers, and keeps the order in which they were added.
        /// </summary>
        [ProtoMember(1, Name=@"DisIds")]
        public List<string> DisIds { get; } = new List<string>();
    }
}
