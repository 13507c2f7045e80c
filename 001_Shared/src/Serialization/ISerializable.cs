/*
 * An object that writes its own members to a serializer.
 */
namespace Shared
{
    public interface ISerializable
    {
        void Serialize(ISerializer serializer, int flags);
    }
}
