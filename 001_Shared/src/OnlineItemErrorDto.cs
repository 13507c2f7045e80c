/*
 * Item error for an item that needs online handling, adding the scanned and activation barcodes;
 * OnlineItemErrorsViewModel routes it to the gift card validation screen.
 */
namespace Shared
{
    public class OnlineItemErrorDto : ItemErrorDto, ISerializable, IDeserializable<OnlineItemErrorDto>
    {
        public string scannedBarcode { get; set; }
        public string activationBarcode { get; set; }

        public OnlineItemErrorDto() { }
        public OnlineItemErrorDto(string barcode, string error, string description, string imageName, int errorCode, string itemId, string scannedBarcode, string activationBarcode) : base(barcode, error, description, imageName, errorCode, itemId) {
            this.scannedBarcode = scannedBarcode;
            this.activationBarcode = activationBarcode;
        }

        /// <summary>
        /// The two extra strings are appended after the base fields, and Deserialize reads them
        /// back in the same order.
        /// </summary>
        public override void Serialize(ISerializer serializer, int flags)
        {
            base.Serialize(serializer, flags);
            serializer.WriteString(scannedBarcode);
            serializer.WriteString(activationBarcode);
        }

        public override void Deserialize(IDeserializer deserializer)
        {
            base.Deserialize(deserializer);
            scannedBarcode = deserializer.ReadString();
            activationBarcode = deserializer.ReadString();
        }
    }
}
