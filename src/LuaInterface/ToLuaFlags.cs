namespace LuaInterface
{
    public static class ToLuaFlags
    {
        // int type is int32 or int64, for api compatible
        public const int INDEX_ERROR = 1;
        /// <summary>
        /// Bit flags, so the values can be combined with OR.
        /// </summary>
        public const int USE_INT64 = 1 << 1;
    }
}
