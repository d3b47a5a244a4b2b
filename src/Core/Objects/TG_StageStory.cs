/*
 * Holds one story of stages, its play record and its per-stage plot scripts, and converts all of
 * it to and from the Msg protobuf messages. ToPb builds a PbStoryData from three parts: the story
 * from ToPbStory, the plot map, and the record from ToPbStoryRecord. Create reads the same three
 * parts back in the other direction. AddStagesScoresList grows the record between those
 * conversions.
 */
using System.Collections.Generic;
using System.Linq;
using Msg;

namespace Core.Objects
{
    /// <summary>
    /// 剧情: a story of stages played in turn, with the limits a stage must keep to join it. The
    /// game marks whether the stage was won and adds the score it ended with.
    /// </summary>
    public class TG_StageStory
    {
        public string Id;
        public string Name;
        public int StoryType;
        public string TextureUrl;
        public string StoryIntro;
        public PbPlayer Author;
        /// <summary>
        /// Stages in play order. ToPbStory keeps this order and sends the list's count as
        /// StageCount.
        /// </summary>
        public List<TG_Stage> DoStageInThisStory = new List<TG_Stage>();
        public bool IsConditionLimit;
        public bool IsElementLimit1;
        public bool IsElementLimit2;
        public List<TG_TaskTarget> ALimitTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> ALimitTargets2 = new List<TG_TaskTarget>();
        public bool IsWin;
        /// <summary>
        /// Holds one entry per AddStagesScoresList call, in call order. Nothing ties an entry to a
        /// stage, so three stages with scores 120 and 90 added give just [120, 90].
        /// </summary>
        public List<int> StagesScoresList = new List<int>();
        // 每关的剧情表现, 以关卡id为键
        public Dictionary<int, StoryPlotDatas> PlotDatas = new Dictionary<int, StoryPlotDatas>();

        public void AddStagesScoresList(int score)
        {
            StagesScoresList.Add(score);
        }

        /// <summary>
        /// Reads every value from the story argument, not from this instance; ToPb passes itself.
        /// StageCount is derived from the list, so 4 stages give StageCount 4 even if fewer scores
        /// were added.
        /// </summary>
        public PbTGStory ToPbStory(TG_StageStory story)
        {
            PbTGStory pb = new PbTGStory();
            pb.Id = story.Id;
            pb.Name = story.Name;
            pb.StoryType = story.StoryType;
            pb.TextureUrl = story.TextureUrl;
            pb.StoryIntro = story.StoryIntro;
            pb.Author = story.Author;
            pb.Stages.AddRange(story.DoStageInThisStory.Select(stage => stage.ToPb()));
            pb.StageCount = story.DoStageInThisStory.Count;
            pb.IsConditionLimit = story.IsConditionLimit;
            pb.IsElementLimit1 = story.IsElementLimit1;
            pb.IsElementLimit2 = story.IsElementLimit2;
            pb.ALimitTargets1.AddRange(story.ALimitTargets1.Select(t => t.ToPb()));
            pb.ALimitTargets2.AddRange(story.ALimitTargets2.Select(t => t.ToPb()));
            return pb;
        }

        /// <summary>
        /// Only the id, the win flag and the scores go into the record. With no scores added,
        /// StagesScores stays empty.
        /// </summary>
        public PbStoryRecord ToPbStoryRecord()
        {
            PbStoryRecord pb = new PbStoryRecord();
            pb.StoryId = Id;
            pb.IsWin = IsWin;
            pb.StagesScores.AddRange(StagesScoresList);
            return pb;
        }
    
        public PbStoryData ToPb()
        {
            PbStoryData pb = new PbStoryData();
            pb.Story = ToPbStory(this);
            // Each plot set is converted by its own ToPb under the same stage-id key. The source
            // Dictionary keys are distinct, so each key arrives once.
            foreach (var plot in PlotDatas)
                pb.PlotDatas.Add(plot.Key, plot.Value.ToPb());
            pb.Record = ToPbStoryRecord();
            return pb;
        }

        /// <summary>
        /// Every field is copied, the stages as new pooled TG_Stage.
        /// </summary>
        public static TG_StageStory Create(PbStoryData pb)
        {
            TG_StageStory story = new TG_StageStory();
            // A missing Story message is replaced by an empty one, so the copies below read that
            // message's defaults instead of throwing.
            PbTGStory s = pb.Story ?? new PbTGStory();
            story.Id = s.Id;
            story.Name = s.Name;
            story.StoryType = s.StoryType;
            story.TextureUrl = s.TextureUrl;
            story.StoryIntro = s.StoryIntro;
            story.Author = s.Author;
            story.DoStageInThisStory.AddRange(s.Stages.Select(stage => TG_Stage.Create(stage)));
            story.IsConditionLimit = s.IsConditionLimit;
            story.IsElementLimit1 = s.IsElementLimit1;
            story.IsElementLimit2 = s.IsElementLimit2;
            story.ALimitTargets1.AddRange(s.ALimitTargets1.Select(TG_TaskTarget.Create));
            story.ALimitTargets2.AddRange(s.ALimitTargets2.Select(TG_TaskTarget.Create));
            // Plots are rebuilt field by field into StoryPlot and DescData, so a new field in
            // those messages must be added here to come through.
            foreach (var plot in pb.PlotDatas)
            {
                StoryPlotDatas datas = new StoryPlotDatas();
                foreach (PbStoryPlot p in plot.Value.StoryPlot)
                {
                    StoryPlot storyPlot = new StoryPlot { IsPlay = p.IsPlay, IndexBeginPlay = p.IndexBeginPlay, PlotName = p.PlotName, IsJumpOut = p.IsJumpOut, PlotId = p.PlotId, DescTime = p.DescTime };
                    foreach (PbDescData d in p.DescDatas)
                        storyPlot.DescDatas.Add(new DescData { DescText = d.DescText, VoiceUrl = d.VoiceUrl, DescPlayTime = d.DescPlayTime, RecordLength = d.RecordLength, id = d.id, TexUrl = d.TexUrl, IsUseTex = d.IsUseTex });
                    datas.PlotDatas.Add(storyPlot);
                }
                story.PlotDatas.Add(plot.Key, datas);
            }
            // Without a record, IsWin stays false and the scores list stays empty.
            if (pb.Record != null)
            {
                story.IsWin = pb.Record.IsWin;
                story.StagesScoresList.AddRange(pb.Record.StagesScores);
            }
            return story;
        }
    }
}
