/*
 * Declares shared protocol enumerations. protobuf-net writes each member as the integer in its
 * ProtoEnum Value, and each Name string fixes the name the schema shows, whatever the C#
 * identifier. The types do not depend on one another, but peers must agree on the numbers, so
 * existing values must not be renumbered.
 */
namespace Msg
{
    using ProtoBuf;

    /// <summary>
    /// Members without an initializer take their value from their position, starting at 0. The
    /// attribute Value repeats that number, so inserting a member mid-list would shift later values
    /// away from their attributes.
    /// </summary>
    [ProtoContract(Name="ChatType")]
    public enum ChatType
    {
        [ProtoEnum(Name="World", Value=0)]
        World,
        [ProtoEnum(Name="Private", Value=1)]
        Private
    }

    /// <summary>
    /// Numbering starts at 1, so default(EnUrlType), the value of an unassigned field, is 0 and
    /// matches no member.
    /// </summary>
    [ProtoContract(Name="EnUrlType")]
    public enum EnUrlType
    {
        [ProtoEnum(Name="UrlType_Story", Value=1)]
        UrlType_Story = 1,
        [ProtoEnum(Name="UrlType_PKStoryShop", Value=2)]
        UrlType_PKStoryShop = 2
    }

    [ProtoContract(Name="ExtendType")]
    public enum ExtendType
    {
        [ProtoEnum(Name="ET_AddStep", Value=1)]
        ET_AddStep = 1,
        [ProtoEnum(Name="ET_AddTime", Value=2)]
        ET_AddTime = 2
    }

    [ProtoContract(Name="GetMotifShopModel")]
    public enum GetMotifShopModel
    {
        [ProtoEnum(Name="GMT_Recommend", Value=0)]
        GMT_Recommend,
        [ProtoEnum(Name="GMT_Popularity", Value=1)]
        GMT_Popularity,
        [ProtoEnum(Name="GMT_Newest", Value=2)]
        GMT_Newest,
        [ProtoEnum(Name="GMT_MostDown", Value=3)]
        GMT_MostDown
    }

    [ProtoContract(Name="GetStoryModle")]
    public enum GetStoryModle
    {
        [ProtoEnum(Name="GST_Recommend", Value=0)]
        GST_Recommend,
        [ProtoEnum(Name="GST_Popularity", Value=1)]
        GST_Popularity,
        [ProtoEnum(Name="GST_Newest", Value=2)]
        GST_Newest,
        [ProtoEnum(Name="GST_MostDown", Value=3)]
        GST_MostDown,
        [ProtoEnum(Name="GST_FreeMode", Value=4)]
        GST_FreeMode,
        [ProtoEnum(Name="GST_SurvivalMode", Value=5)]
        GST_SurvivalMode
    }

    [ProtoContract(Name="GoodsType")]
    public enum GoodsType
    {
        /// <summary>
        /// GoodsStart and Money both equal 0, so a switch cannot carry case labels for both, and
        /// formatting 0 as a name may yield either one.
        /// </summary>
        [ProtoEnum(Name="GoodsStart", Value=0)]
        GoodsStart = 0,
        [ProtoEnum(Name="Money", Value=0)]
        Money = 0,
        [ProtoEnum(Name="Item", Value=1)]
        Item = 1,
        [ProtoEnum(Name="Equip", Value=2)]
        Equip = 2,
        [ProtoEnum(Name="RVal", Value=3)]
        RVal = 3,
        [ProtoEnum(Name="Exp", Value=4)]
        Exp = 4,
        [ProtoEnum(Name="LootWeight", Value=5)]
        LootWeight = 5,
        /// <summary>
        /// GoodsEnd sits one past LootWeight, so a loop from GoodsStart while below GoodsEnd visits
        /// 0 through 5, Money through LootWeight.
        /// </summary>
        [ProtoEnum(Name="GoodsEnd", Value=6)]
        GoodsEnd = 6
    }

    [ProtoContract(Name="IdType")]
    public enum IdType
    {
        [ProtoEnum(Name="Player", Value=0)]
        Player,
        [ProtoEnum(Name="Stage", Value=1)]
        Stage,
        [ProtoEnum(Name="Story", Value=2)]
        Story,
        [ProtoEnum(Name="Motif", Value=3)]
        Motif,
        [ProtoEnum(Name="Item", Value=4)]
        Item,
        [ProtoEnum(Name="Record", Value=5)]
        Record,
        [ProtoEnum(Name="Mail", Value=6)]
        Mail,
        [ProtoEnum(Name="Png", Value=7)]
        Png,
        [ProtoEnum(Name="Challenage", Value=8)]
        Challenage,
        [ProtoEnum(Name="MotifGroup", Value=9)]
        MotifGroup,
        [ProtoEnum(Name="WithDraw", Value=10)]
        WithDraw,
        /// <summary>
        /// Num is 11, the count of members before it (Player at 0 through WithDraw at 10), so it
        /// can size an array indexed by IdType. A kind inserted ahead of it raises Num's C# value
        /// to 12 while its attribute still reads 11.
        /// </summary>
        [ProtoEnum(Name="Num", Value=11)]
        Num
    }

    [ProtoContract(Name="LoginState")]
    public enum LoginState
    {
        [ProtoEnum(Name="LoginOn", Value=0)]
        LoginOn,
        [ProtoEnum(Name="LoginOff", Value=1)]
        LoginOff,
        [ProtoEnum(Name="BLoginOn", Value=2)]
        BLoginOn,
        [ProtoEnum(Name="BLoginOff", Value=3)]
        BLoginOff
    }
}
