/*
 * Adds to the serializer contract a per-TypeModel.CallbackType check for callbacks and a way to
 * invoke them.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
