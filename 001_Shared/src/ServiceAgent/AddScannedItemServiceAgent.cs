/*
 * Builds the add-item request in initialize and gives it to the base class as the body for a path
 * under the order. Everything but the order id goes into an anonymous object, and successCallback
 * is handed to the base through callbackAction.
 */
using System;
using Shared;
using Shared.MivaLin.Contracts.Model;
using Shared.ServiceAgent;

namespace MivaLin.ServiceAgent
{
    /// <summary>
    /// Adds an item to the order; a gift card needs its activation code.
    /// </summary>
    public class AddScannedItemServiceAgent : ChangeOrderServiceAgentBase<OrderResponse>, IAddScannedItemServiceAgent
    {
        private long orderId;
        private object request;

        public void initialize(long orderId, string barcode, BarcodeEntryMethod entryMethod, int quantity, string scannedBarcode, string activationCode, Action<SmartOrder, Shopper> successCallback)
        {
            this.orderId = orderId;
            // A null entry method leaves both entry fields null.
            this.request = new { barcode, quantity, scannedBarcode, activationCode, entryAction = entryMethod?.action.ToString(), entryReason = entryMethod?.reason.ToString() };
            this.callbackAction = successCallback;
        }

        protected override string Path()
        {
            return $"orders/{orderId}/items";
        }

        protected override object RequestBody()
        {
            return request;
        }
    }
}
