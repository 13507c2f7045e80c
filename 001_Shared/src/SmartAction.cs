/*
 * Records a named action with a reason and an associated user, serialized as enum, string and
 * nested user, in that order.
 */
namespace Shared
{
    public class SmartAction: ISerializable, IDeserializable<SmartAction>
    {
        public ActionName name { get; private set; }
        public string reason { get; private set; }
        public User user { get; private set; }

        public SmartAction()
        {

        }

        public SmartAction(ActionName name, string reason, User user)
        {
            this.name = name;
            this.reason = reason;
            this.user = user;
        }


        public void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteEnum(name);
            serializer.WriteString(reason);
            // The user is written as a nested serializable with the same flags, and Deserialize
            // reads it back with ReadDeserializable<User>.
            serializer.WriteSerializable(user, flags);
        }

        public void Deserialize(IDeserializer deserializer)
        {
            name = deserializer.ReadEnum<ActionName>();
            reason = deserializer.ReadString();
            user = deserializer.ReadDeserializable<User>();
        }
    }
}
