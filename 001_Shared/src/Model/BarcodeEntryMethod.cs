using Shared.MivaLin.Model;

namespace Shared
{
    /// <summary>
    /// How a barcode entered the order; the no-argument form means it was scanned.
    /// </summary>
    public class BarcodeEntryMethod
    {
        public BarcodeEntryAction action { get; }
        public BarcodeEntryReason reason { get; }

        public BarcodeEntryMethod() : this(BarcodeEntryAction.SCANNED, BarcodeEntryReason.ORDER)
        {
        }

        public BarcodeEntryMethod(BarcodeEntryAction action, BarcodeEntryReason reason)
        {
            this.action = action;
            this.reason = reason;
        }
    }
}
