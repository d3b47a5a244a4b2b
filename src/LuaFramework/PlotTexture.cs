/*
 * Plain data record for one plot image: its story data, player, stage, plot, description index and
 * image URL.
 */
using Core.Objects;
using UnityEngine;

namespace LuaFramework
{
    public class PlotTexture
    {
        public TG_StageStory storyData;
        public long playerId;
        public int stageId;
        public int plotId;
        public int index;
        public string url;
    }
}
