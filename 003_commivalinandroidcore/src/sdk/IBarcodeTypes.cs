/*
 * Declares a single query giving an array of barcode types for gift cards.
 */
using com.mivalin.devices.api;

namespace com.mivalin.android.core.sdk
{
    public interface IBarcodeTypes
    {
        BarcodeType[] getGiftCard();
    }
}
