/*
 * Story plot data that only converts outward to protobuf messages. StoryPlotDatas turns each
 * StoryPlot into a PbStoryPlot, and each StoryPlot turns its DescData entries into PbDescData.
 * Each conversion copies field by field and keeps list order, so a plot with three descriptions
 * yields a message with three DescDatas in that order.
 */
using System.Collections.Generic;
using Msg;

namespace Core.Objects
{
    public class StoryPlotDatas
    {
        public List<StoryPlot> PlotDatas = new List<StoryPlot>();

        public PbStoryPlotDatas ToPb()
        {
            PbStoryPlotDatas pb = new PbStoryPlotDatas();
            // A null entry in PlotDatas throws when its ToPb is called.
            foreach (StoryPlot sp in PlotDatas)
            {
                pb.StoryPlot.Add(sp.ToPb());
            }
            return pb;
        }
    }

    public class StoryPlot
    {
 public PbStoryPlot ToPb()
        {
            PbStoryPlot pb = new PbStoryPlot();
            pb.IsPlay = IsPlay;
            pb.IndexBeginPlay = IndexBeginPlay;
            pb.PlotName = PlotName;
            pb.IsJumpOut = IsJumpOut;
            pb.PlotId = PlotId;
            pb.DescTime = DescTime;
            // DescDatas starts empty, so a plot with no descriptions yields a message with an
            // empty DescDatas list.
            foreach (DescData sp in DescDatas)
            {
                pb.DescDatas.Add(sp.ToPb());
            }
            return pb;
        }

        public bool IsPlay;
        public int IndexBeginPlay;
        public List<DescData> DescDatas = new List<DescData>();
        public string PlotName;
        public bool IsJumpOut;//如果跳出执行表现,则上层循环应该直接完成
        public int PlotId;
        public int DescTime;//倒计时时长,有VoiceUrl则以文字表现为准,若无文字则以倒计时为准
    }

    public class DescData
    {
        /// <summary>
        /// Copies all seven fields one to one; this method does nothing special for null strings.
        /// </summary>
        public PbDescData ToPb()
        {
            PbDescData pb = new PbDescData();
            pb.DescText = DescText;
            pb.VoiceUrl = VoiceUrl;
            pb.DescPlayTime = DescPlayTime;
            pb.RecordLength = RecordLength;
            pb.id = id;
            pb.TexUrl = TexUrl;
            pb.IsUseTex = IsUseTex;
            return pb;
        }
        public string DescText;
        public string VoiceUrl;
        public int DescPlayTime;
        public int RecordLength;
        public string TexUrl;

        public bool IsUseTex;
        public int id; // 表现剧情ID
    }
}
