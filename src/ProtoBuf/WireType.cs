/*
 * Protobuf wire types: None is -1, SignedVariant is 8, and the rest count up from 0.
 */
namespace ProtoBuf
{
    public enum WireType
    {
        None = -1,
        Variant,
        Fixed64,
        String,
        StartGroup,
        EndGroup,
        Fixed32,
        SignedVariant = 8
    }
}
