// Stand-in for the maker's scanner device library (com.mivalin.devices.api): the scanned-event arguments.
using System;

namespace com.mivalin.devices.api
{
    public class BarcodeEntryParameters : EventArgs
    {
        public SmartBarcode barcode { get; }

        public BarcodeEntryParameters(SmartBarcode barcode)
        {
            this.barcode = barcode;
        }
    }
}
