namespace Shared
{
    /// <summary>
    /// An alternative item offered for a linked-item error; the picker shows its description.
    /// </summary>
    public class LinkedItem : ISerializable, IDeserializable<LinkedItem>
    {
        public string barcode { get; set; }
        public string description { get; set; }

        public void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteString(barcode);
            serializer.WriteString(description);
        }

        public void Deserialize(IDeserializer deserializer)
        {
            barcode = deserializer.ReadString();
            description = deserializer.ReadString();
        }
    }
}
