namespace Core.Objects
{
    /// <summary>
    /// 消除规则: how many pieces in a line make which match. A run of five makes a black hole,
    /// three both ways (an L or T) a gold bomb, more than three in a line a striped piece, a 2x2
    /// square a bird, and three is the least that clears.
    /// </summary>
    public static class TG_TupleList
    {
        public const int EXPLOSION_DIAMOND_NUM = 5;
        public const int EXPLOSION_GOLDEN_NUM = 3;
        public const int EXPLOSION_VEL_EFFECT_NUM = 3;
        public const int EXPLOSION_HOR_EFFECT_NUM = 3;
        public const int EXPLOSION_BIRD_NUM = 2;
        public const int EXPLOSION_VEL_EXPLODE_NUM = 3;
        public const int EXPLOSION_HOR_EXPLODE_NUM = 3;
        public const int EXPLOSION_DEFAULT_VEL_NUM = 3;
        public const int EXPLOSION_DEFAULT_HOR_NUM = 3;
    }
}
