// Stand-in for the maker's scanner device library (com.mivalin.devices.api).
namespace com.mivalin.devices.api
{
    public enum BarcodeType
    {
        Code128,
        Ean13
    }
}
