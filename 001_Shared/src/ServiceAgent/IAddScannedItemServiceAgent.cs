/*
 * Contract for the agent that adds a scanned item: initialize takes the order, barcode, entry
 * method, quantity and activation code.
 */
using System;
using Shared;

namespace MivaLin.ServiceAgent
{
    public interface IAddScannedItemServiceAgent : IServiceAgent
    {
        void initialize(long orderId, string barcode, BarcodeEntryMethod entryMethod, int quantity, string scannedBarcode, string activationCode, Action<SmartOrder, Shopper> successCallback);
    }
}
