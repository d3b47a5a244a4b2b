/*
 * Exposes an IProtoSerializer through a single read-only Serializer property.
 */
namespace ProtoBuf.Serializers
{
    interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
