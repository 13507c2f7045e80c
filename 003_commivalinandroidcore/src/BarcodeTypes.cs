using com.mivalin.android.core.sdk;
using com.mivalin.devices.api;

namespace com.mivalin.android.core
{
    public class BarcodeTypes : IBarcodeTypes
    {
        /// <summary>
        /// Gift card activation codes are EAN-13 barcodes.
        /// </summary>
        public BarcodeType[] getGiftCard()
        {
            return new[] { BarcodeType.Ean13 };
        }
    }
}
