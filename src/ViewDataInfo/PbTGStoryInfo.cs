using ProtoBuf;

namespace ViewDataInfo
{
    /// <summary>
    /// A story as the story lists show it.
    /// </summary>
    [ProtoContract(Name=@"PbTGStoryInfo")]
    public class PbTGStoryInfo
    {
        [ProtoMember(1, Name=@"Id")]
        public string Id { get; set; }
        [ProtoMember(2, Name=@"Name")]
        public string Name { get; set; }
        [ProtoMember(3, Name=@"StoryType")]
        public int StoryType { get; set; }
        [ProtoMember(4, Name=@"TextureUrl")]
        public string TextureUrl { get; set; }
        [ProtoMember(5, Name=@"SubmitTick")]
        public long SubmitTick { get; set; }
        [ProtoMember(6, Name=@"Author")]
        public PbPlayer Author { get; set; }
        [ProtoMember(7, Name=@"StoryIntro")]
        public string StoryIntro { get; set; }
        [ProtoMember(8, Name=@"Praise")]
        public int Praise { get; set; }
        [ProtoMember(9, Name=@"Negative")]
        public int Negative { get; set; }
    }

    /// <summary>
    /// The author of a story in the story lists.
    /// </summary>
    [ProtoContract(Name=@"PbPlayer")]
    public class PbPlayer
    {
    }
}
