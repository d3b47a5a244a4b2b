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
        public List<TG_Stage> DoStageInThisStory = new List<TG_Stage>();
        public bool IsConditionLimit;
        public bool IsElementLimit1;
        public bool IsElementLimit2;
        public List<TG_TaskTarget> ALimitTargets1 = new List<TG_TaskTarget>();
        public List<TG_TaskTarget> ALimitTargets2 = new List<TG_TaskTarget>();
        public bool IsWin;
        public List<int> StagesScoresList = new List<int>();

        public void AddStagesScoresList(int score)
        {
            StagesScoresList.Add(score);
        }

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

        public PbStoryRecord ToPbStoryRecord()
        {
            PbStoryRecord pb = new PbStoryRecord();
            pb.StoryId = Id;
            pb.IsWin = IsWin;
            pb.StagesScores.AddRange(StagesScoresList);
            return pb;
        }
    }
}
