namespace Core.Objects
{
    /// <summary>
    /// The side one cell lies on from its neighbour. Directions count from 1, as a railing's
    /// mask tests bit direction-1; DI_ERROR, for cells that are not neighbours, blocks nothing.
    /// </summary>
    public enum TG_ItemDirection
    {
        DI_ERROR = 0,
        DI_LEFT = 1,
        DI_RIGHT = 2,
        DI_TOP = 3,
        DI_BOTTOM = 4,
    }
}
