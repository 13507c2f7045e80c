/*
 * Stores the add-item arguments, then resolves the add-item service agent, passes them on with
 * successCallback and runs it through the inherited error routing. On success, or on warning 203,
 * the order is logged, set as the current order and the outcome becomes Success; warning 701 gives
 * GiftCardActivationOffline instead. Initialize must run before ExecuteAsync, since the agent is
 * set up from the stored fields.
 */
using System;
using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{
    /// <summary>
    /// Adds an item to the order; the changed order becomes the current one.
    /// </summary>
    public class AddScannedItemActionHandler : ChangeOrderActionHandler, IAddScannedItemActionHandler
    {
        private long orderId;
        private string barcode;
        private BarcodeEntryMethod entryMethod;
        private int quantity;
        private Action<ActionHandlerOutcome> callback;
        private string scannedBarcode;
        private string activationCode;

        /// <summary>
        /// Only stores values; nothing is sent until ExecuteAsync, and a null callback is allowed.
        /// </summary>
        public void Initialize(long orderId, string barcode, BarcodeEntryMethod entryMethod, int quantity, Action<ActionHandlerOutcome> callback, string scannedBarcode = null, string activationCode = null)
        {
            this.orderId = orderId;
            this.barcode = barcode;
            this.entryMethod = entryMethod;
            this.quantity = quantity;
            this.callback = callback;
            this.scannedBarcode = scannedBarcode;
            this.activationCode = activationCode;
        }

        public async Task<ActionHandlerOutcome> ExecuteAsync()
        {
            IAddScannedItemServiceAgent serviceAgent = SmartResolver.GetInstance<IAddScannedItemServiceAgent>();
            serviceAgent.initialize(orderId, barcode, entryMethod, quantity, scannedBarcode, activationCode, successCallback);
            await ExecuteAsync(serviceAgent);

            // Invoked for any outcome the base routes, errors included, before the same value is
            // returned.
            callback?.Invoke(this.outcome);
            return this.outcome;
        }

        protected override void successCallback(SmartOrder order, Shopper shopper)
        {
            base.successCallback(order, shopper);
            SmartResolver.GetInstance<ITransactionLifecycleManager>().SetSmartOrder(order);
            outcome = ActionHandlerOutcome.Success;
        }

        /// <summary>
        /// Warning 701: the gift card was added but could not be activated online.
        /// </summary>
        protected override void ReportWarning(SmartWarning smartWarning)
        {
            // Checked before the base call, so warning 701 shows no popup and does not end as
            // Failed.
            if (smartWarning.code == 701)
            {
                outcome = ActionHandlerOutcome.GiftCardActivationOffline;
                return;
            }
            base.ReportWarning(smartWarning);
        }
    }
}
