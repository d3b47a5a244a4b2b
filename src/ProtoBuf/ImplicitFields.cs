/*
 * Options None, AllPublic and AllFields, numbered 0 to 2 in that order.
 */
namespace ProtoBuf {
    public enum ImplicitFields {
        None,
        AllPublic,
        AllFields
    }
}
