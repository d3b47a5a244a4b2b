/*
 * Encodings a protobuf field can select; Default is 0 and Group is 4.
 */
namespace ProtoBuf
{
    public enum DataFormat
    {
        Default,
        ZigZag,
        TwosComplement,
        FixedSize,
        Group,
    }
}
