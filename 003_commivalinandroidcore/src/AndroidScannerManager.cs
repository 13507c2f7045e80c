using Android.Widget;
using com.mivalin.android.core.sdk;
using com.mivalin.devices.api;

namespace com.mivalin.android.core
{
    /// <summary>
    /// The device's scanner for a screen; its camera preview belongs in the layout.
    /// </summary>
    public class AndroidScannerManager : Scanner, IAndroidScannerManager
    {
        public void Initialize(BarcodeType[] types, RelativeLayout layout, bool continuousScan)
        {
            Initialize(types);
        }
    }
}
