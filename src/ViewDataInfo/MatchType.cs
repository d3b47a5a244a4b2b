/*
 * Match kinds numbered 0 to 10 with no gaps, and None is the default. Values are set explicitly,
 * so reordering the members does not change their numbers.
 */
namespace ViewDataInfo
{
    public enum MatchType
    {
        None = 0,
        Room = 1,
        Ladder = 2,
        Battle = 3,
        Official = 4,
        StoryBattle = 5,          //剧情匹配
        OfficialStory = 6,  //官方剧情
        DemoGame = 7,                //Demo比赛
        DemoStoryBattle = 8,  //Demo剧情匹配
        StoryGatherBattle = 9,
        GuideFight=10, //引导战
        
    }
}
