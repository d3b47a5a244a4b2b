using System.Collections.Generic;
using ProtoBuf;

namespace Msg
{
    /// <summary>
    /// A prop taken into a story-shop battle.
    /// </summary>
    [ProtoContract(Name=@"PbPropData")]
    public class PbPropData
    {
        [ProtoMember(1, Name=@"PropId")]
        public int PropId { get; set; }
        [ProtoMember(2, Name=@"Num")]
        public int Num { get; set; }
    }

    /// <summary>
    /// A story as it is saved to and submitted on the server: its stages and its limits.
    /// </summary>
    [ProtoContract(Name=@"PbTGStory")]
    public class PbTGStory
    {
        [ProtoMember(1, Name=@"Id")]
        public string Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"StoryType")]
        public int StoryType { get; set; }
        [ProtoMember(4, Name=@"TextureUrl")]
        public string TextureUrl { get; set; }
        [ProtoMember(5, Name=@"StoryIntro")]
        public string StoryIntro { get; set; }
        [ProtoMember(6, Name=@"Author")]
        public PbPlayer Author { get; set; }
        [ProtoMember(7, Name=@"Stages")]
        public List<PbTGStage> Stages { get; } = new List<PbTGStage>();
        [ProtoMember(8, Name=@"StageCount")]
        public int StageCount { get; set; }
        [ProtoMember(9, Name=@"IsConditionLimit")]
        public bool IsConditionLimit { get; set; }
        [ProtoMember(10, Name=@"IsElementLimit1")]
        public bool IsElementLimit1 { get; set; }
        [ProtoMember(11, Name=@"IsElementLimit2")]
        public bool IsElementLimit2 { get; set; }
        [ProtoMember(12, Name=@"ALimitTargets1")]
        public List<PbTaskTarget> ALimitTargets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(13, Name=@"ALimitTargets2")]
        public List<PbTaskTarget> ALimitTargets2 { get; } = new List<PbTaskTarget>();
    }

    /// <summary>
    /// A story as it is kept in a file: the story, the scenes of each stage by stage id, and how
    /// far the player got.
    /// </summary>
    [ProtoContract(Name=@"PbStoryData")]
    public class PbStoryData
    {
        [ProtoMember(1, Name=@"Story")]
        public PbTGStory Story { get; set; }
        [ProtoMember(2, Name=@"PlotDatas")]
        public Dictionary<int, PbStoryPlotDatas> PlotDatas { get; } = new Dictionary<int, PbStoryPlotDatas>();
        [ProtoMember(3, Name=@"Record")]
        public PbStoryRecord Record { get; set; }
    }

    /// <summary>
    /// How far a player got in a story: won or not, and the score of each stage played.
    /// </summary>
    [ProtoContract(Name=@"PbStoryRecord")]
    public class PbStoryRecord
    {
        [ProtoMember(1, Name=@"StoryId")]
        public string StoryId { get; set; }
        [ProtoMember(2, Name=@"IsWin")]
        public bool IsWin { get; set; }
        [ProtoMember(3, Name=@"StagesScores")]
        public List<int> StagesScores { get; } = new List<int>();
    }

    /// <summary>
    /// Adds a stage.
    /// </summary>
    [ProtoContract(Name=@"NcAddStage")]
    public class NcAddStage
    {
        [ProtoMember(1, Name=@"Stage")]
        public PbTGStage Stage { get; set; }
    }

    /// <summary>
    /// Updates a stage.
    /// </summary>
    [ProtoContract(Name=@"NcUpdateStage")]
    public class NcUpdateStage
    {
        [ProtoMember(1, Name=@"Stage")]
        public PbTGStage Stage { get; set; }
    }

    /// <summary>
    /// Starts a battle on a stage of a story from the shop.
    /// </summary>
    [ProtoContract(Name=@"NcStoryShopBattle")]
    public class NcStoryShopBattle
    {
        [ProtoMember(1, Name=@"Stage")]
        public PbTGStage Stage { get; set; }
        [ProtoMember(2, Name=@"StageIndex")]
        public int StageIndex { get; set; }
        [ProtoMember(3, Name=@"StoryId")]
        public string StoryId { get; set; }
        [ProtoMember(4, Name=@"StoryType")]
        public int StoryType { get; set; }
        [ProtoMember(5, Name=@"StageCount")]
        public int StageCount { get; set; }
        [ProtoMember(6, Name=@"TargetNum")]
        public int TargetNum { get; set; }
        [ProtoMember(7, Name=@"Props")]
        public List<PbPropData> Props { get; } = new List<PbPropData>();
    }

    /// <summary>
    /// Files stages under a label.
    /// </summary>
    [ProtoContract(Name=@"NcAddStageToLabel")]
    public class NcAddStageToLabel
    {
        [ProtoMember(1, Name=@"Label")]
        public string Label { get; set; }
        [ProtoMember(2, Name=@"StageIds")]
        public List<long> StageIds { get; } = new List<long>();
    }

    /// <summary>
    /// Adds a skin set.
    /// </summary>
    [ProtoContract(Name=@"NcAddMotif")]
    public class NcAddMotif
    {
        [ProtoMember(1, Name=@"PbMotif")]
        public PbStageMotif PbMotif { get; set; }
    }

    /// <summary>
    /// Updates a skin set.
    /// </summary>
    [ProtoContract(Name=@"NcUpdateMotif")]
    public class NcUpdateMotif
    {
        [ProtoMember(1, Name=@"PbMotif")]
        public PbStageMotif PbMotif { get; set; }
    }

    /// <summary>
    /// Submits a skin set to the shop.
    /// </summary>
    [ProtoContract(Name=@"NcSubmitMotif")]
    public class NcSubmitMotif
    {
        [ProtoMember(1, Name=@"Motif")]
        public PbStageMotif Motif { get; set; }
    }

    /// <summary>
    /// Updates a skin group.
    /// </summary>
    [ProtoContract(Name=@"NcUpdateMotifGroup")]
    public class NcUpdateMotifGroup
    {
        [ProtoMember(1, Name=@"Group")]
        public PbMotifGroup Group { get; set; }
    }

    /// <summary>
    /// Saves a story.
    /// </summary>
    [ProtoContract(Name=@"NcSaveStory")]
    public class NcSaveStory
    {
        [ProtoMember(1, Name=@"Strory")]
        public PbTGStory Strory { get; set; }
    }

    /// <summary>
    /// Submits a story for PK play.
    /// </summary>
    [ProtoContract(Name=@"NcSubmitPkStory")]
    public class NcSubmitPkStory
    {
        [ProtoMember(1, Name=@"Strory")]
        public PbTGStory Strory { get; set; }
    }

    /// <summary>
    /// Submits a story.
    /// </summary>
    [ProtoContract(Name=@"NcSubmitStory")]
    public class NcSubmitStory
    {
        [ProtoMember(1, Name=@"Strory")]
        public PbTGStory Strory { get; set; }
    }

    /// <summary>
    /// Saves a player's progress in a story.
    /// </summary>
    [ProtoContract(Name=@"NcSaveStoryRecord")]
    public class NcSaveStoryRecord
    {
        [ProtoMember(1, Name=@"Record")]
        public PbStoryRecord Record { get; set; }
    }

    /// <summary>
    /// Asks for the player's stages that fit a story's limits.
    /// </summary>
    [ProtoContract(Name=@"NcInitMyStageConditionLimit")]
    public class NcInitMyStageConditionLimit
    {
        [ProtoMember(1, Name=@"SortMode")]
        public int SortMode { get; set; }
        [ProtoMember(2, Name=@"Offset")]
        public int Offset { get; set; }
        [ProtoMember(3, Name=@"Count")]
        public int Count { get; set; }
        [ProtoMember(4, Name=@"Model")]
        public int Model { get; set; }
        [ProtoMember(5, Name=@"ALimitTargets1")]
        public List<PbTaskTarget> ALimitTargets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(6, Name=@"ALimitTargets2")]
        public List<PbTaskTarget> ALimitTargets2 { get; } = new List<PbTaskTarget>();
        [ProtoMember(7, Name=@"IsConditionLimit")]
        public bool IsConditionLimit { get; set; }
        [ProtoMember(8, Name=@"StoryTarget")]
        public int StoryTarget { get; set; }
        [ProtoMember(9, Name=@"IsElementLimit1")]
        public bool IsElementLimit1 { get; set; }
        [ProtoMember(10, Name=@"IsElementLimit2")]
        public bool IsElementLimit2 { get; set; }
        [ProtoMember(11, Name=@"StoryType")]
        public int StoryType { get; set; }
    }

    /// <summary>
    /// Asks for the player's labelled stages that fit a story's limits.
    /// </summary>
    [ProtoContract(Name=@"NcInitMyStageLabelConditionLimit")]
    public class NcInitMyStageLabelConditionLimit
    {
        [ProtoMember(1, Name=@"Offset")]
        public int Offset { get; set; }
        [ProtoMember(2, Name=@"Count")]
        public int Count { get; set; }
        [ProtoMember(3, Name=@"ALimitTargets1")]
        public List<PbTaskTarget> ALimitTargets1 { get; } = new List<PbTaskTarget>();
        [ProtoMember(4, Name=@"ALimitTargets2")]
        public List<PbTaskTarget> ALimitTargets2 { get; } = new List<PbTaskTarget>();
        [ProtoMember(5, Name=@"IsConditionLimit")]
        public bool IsConditionLimit { get; set; }
        [ProtoMember(6, Name=@"StoryTarget")]
        public int StoryTarget { get; set; }
        [ProtoMember(7, Name=@"IsElementLimit1")]
        public bool IsElementLimit1 { get; set; }
        [ProtoMember(8, Name=@"IsElementLimit2")]
        public bool IsElementLimit2 { get; set; }
        [ProtoMember(9, Name=@"StoryType")]
        public int StoryType { get; set; }
    }
}
