/*
 * Length prefix styles for protobuf-net; None is 0 and Fixed32BigEndian is 3.
 */
namespace ProtoBuf {
    public enum PrefixStyle {
        None,
        Base128,
        Fixed32,
        Fixed32BigEndian,
    }
}
