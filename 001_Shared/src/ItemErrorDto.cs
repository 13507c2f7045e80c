/*
 * Describes an error reported for one item, with a handled flag. Equality is keyed by barcode, and
 * the fixed serialization layout is extended by subclasses, which append their own fields after
 * base.Serialize.
 */
namespace Shared
{
    public class ItemErrorDto:IProductParamsProvider, ISerializable, IDeserializable<ItemErrorDto>
    {
        public string barcode { get; set; }
        public string error { get; set; }
        public string description { get; set; }
        public string imageName { get; set; }
        public int errorCode { get; set; }
        public string itemId { get; set; }

        /// <summary>
        /// Appends the extension to the stored name, so "scale" gives "scale.png".
        /// </summary>
        public string imageFullName => imageName + ".png";
        public bool handled { get; set; }

        public ItemErrorDto() { }
        public ItemErrorDto(string barcode, string error, string description, string imageName, int errorCode, string itemId) {
            this.barcode = barcode;
            this.error = error;
            this.description = description;
            this.imageName = imageName;
            this.errorCode = errorCode;
            this.itemId = itemId;
            // New errors always start unhandled; OnlineItemErrorsViewModel sets handled after a
            // linked item is added successfully.
            this.handled = false;
        }

        public override bool Equals(object obj)
        {
            // Two errors are equal when their barcodes match, and List.Remove relies on this when
            // an error is removed from a container list.
            return (obj as ItemErrorDto).barcode == this.barcode;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public string getId()
        {
            return null;
        }

        public string getBarcode()
        {
            return barcode;
        }

        public string getScannedBarcode()
        {
            return null;
        }

        /// <summary>
        /// Deserialize reads these back in exactly this order; subclasses override both methods and
        /// call the base first.
        /// </summary>
        public virtual void Serialize(ISerializer serializer, int flags)
        {
            serializer.WriteString(barcode);
            serializer.WriteString(error);
            serializer.WriteString(description);
            serializer.WriteString(imageName);
            serializer.WriteInt(errorCode);
            serializer.WriteString(itemId);
            serializer.WriteBoolean(handled);
        }

        public virtual void Deserialize(IDeserializer deserializer)
        {
            barcode = deserializer.ReadString();
            error = deserializer.ReadString();
            description = deserializer.ReadString();
            imageName = deserializer.ReadString();
            errorCode = deserializer.ReadInt();
            itemId = deserializer.ReadString();
            handled = deserializer.ReadBoolean();
        }
    }
}
