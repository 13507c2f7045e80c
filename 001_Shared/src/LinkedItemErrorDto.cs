/*
 * Item error that also carries the linked items offered for selection, serialized as one array
 * after the base error fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace Shared
{
    public class LinkedItemErrorDto : ItemErrorDto, ISerializable, IDeserializable<LinkedItemErrorDto>
    {
        public List<LinkedItem> linkedItems { get; set; }

        public LinkedItemErrorDto() { }
        public LinkedItemErrorDto(string barcode, string error, string description, string imageName, int errorCode, string itemId, List<LinkedItem> linkedItems) :base(barcode, error, description, imageName, errorCode, itemId) {
            this.linkedItems = linkedItems;
        }

        public override void Serialize(ISerializer serializer, int flags)
        {
            base.Serialize(serializer, flags);
            // A null list is passed on as a null array through ?.ToArray().
            serializer.WriteSerializableArray(linkedItems?.ToArray(), flags);
        }

        public override void Deserialize(IDeserializer deserializer)
        {
            base.Deserialize(deserializer);
            // Read after the base fields to match Serialize's order; the array that is read is
            // copied into a new list.
            linkedItems = new List<LinkedItem>(deserializer.ReadDeserializableArray<LinkedItem>());
        }
    }
}
