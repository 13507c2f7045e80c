// Stand-in for the maker's scanner device library (com.mivalin.devices.api).
namespace com.mivalin.devices.api
{
    public class SmartBarcode
    {
        public string Data { get; }
        public BarcodeType Type { get; }

        public SmartBarcode(string data, BarcodeType type)
        {
            Data = data;
            Type = type;
        }
    }
}
