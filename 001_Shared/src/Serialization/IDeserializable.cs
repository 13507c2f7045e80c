/*
 * An object that fills its own members from a deserializer.
 */
namespace Shared
{
    public interface IDeserializable<T>
    {
        void Deserialize(IDeserializer deserializer);
    }
}
