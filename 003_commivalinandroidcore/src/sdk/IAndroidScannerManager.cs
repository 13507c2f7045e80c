using System;
using Android.Widget;
using com.mivalin.devices.api;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// The camera scanner of a screen: it shows its preview in the given layout and reports the
    /// barcodes of the given types.
    /// </summary>
    public interface IAndroidScannerManager : IScannerManager
    {
        void Initialize(BarcodeType[] types, RelativeLayout layout, bool continuousScan);
        void AttachOnScannedEvent(EventHandler<BarcodeEntryParameters> handler);
        void Pause();
        void Remove();
    }
}
