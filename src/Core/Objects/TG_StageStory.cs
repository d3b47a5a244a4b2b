using System.Collections.Generic;

namespace Core.Objects
{
    /// <summary>
    /// 剧情: a story of stages played in turn. The game marks whether the stage was won and adds
    /// the score it ended with.
    /// </summary>
    public class TG_StageStory
    {
        public bool IsWin;
        public List<int> StagesScoresList = new List<int>();

        public void AddStagesScoresList(int score)
        {
            StagesScoresList.Add(score);
        }
    }
}
