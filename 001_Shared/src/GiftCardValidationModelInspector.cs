/*
 * Carries the gift card item barcode, activation code and offline flag between screens, and
 * persists them through the base lifecycle save and restore hooks.
 */
namespace Shared
{
    public class GiftCardValidationModelInspector : BaseLifecycleModelInspector, IGiftCardValidationModelInspector
    {
        public string barcode { get; set; }
        public string activationCode { get; set; }
        public bool offlineItem { get; set; }

        /// <summary>
        /// Resets the base state first, then sets all three fields to null and false.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            barcode = null;
            activationCode = null;
            offlineItem = false;
        }

        /// <summary>
        /// The field order here must match OnRestoreState.
        /// </summary>
        protected override void OnSaveState(ISerializer serializer, int flags)
        {
            serializer.WriteString(barcode);
            serializer.WriteString(activationCode);
            serializer.WriteBoolean(offlineItem);
        }

        protected override void OnRestoreState(IDeserializer deserializer)
        {
            barcode = deserializer.ReadString();
            activationCode = deserializer.ReadString();
            offlineItem = deserializer.ReadBoolean();
        }
    }
}
