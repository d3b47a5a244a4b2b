/*
 * Lets an object hand out its extension object, creating it only when asked.
 */
namespace ProtoBuf
{
    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
