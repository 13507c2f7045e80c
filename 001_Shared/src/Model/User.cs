/*
 * A user with id and name, written and read as two nullable strings in the same order, so the two
 * methods must stay in step.
 */
namespace Shared
{
    public class User : ISerializable, IDeserializable<User>
    {
        public string id { get; set; }
        public string name { get; set; }

        public void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteString(id);
            serializer.WriteString(name);
        }

        public void Deserialize(IDeserializer deserializer)
        {
            id = deserializer.ReadString();
            name = deserializer.ReadString();
        }
    }
}
