namespace Core.Objects
{
    /// <summary>
    /// 消除音效: the audio config ids the view plays for a match.
    /// </summary>
    public static class TG_SoundDefine
    {
        public const int EXPLOSION5504 = 5504;
        public const int EXPLOSION5600 = 5600;
        public const int EXPLOSION5601 = 5601;
    }
}
