/*
 * Set-up for adding an item, called before ExecuteAsync; the callback receives the outcome.
 */
using System;

namespace Shared
{
    public interface IAddScannedItemActionHandler : IActionHandler
    {
        void Initialize(long orderId, string barcode, BarcodeEntryMethod entryMethod, int quantity, Action<ActionHandlerOutcome> callback, string scannedBarcode = null, string activationCode = null);
    }
}
