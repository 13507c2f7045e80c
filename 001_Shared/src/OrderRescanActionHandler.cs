/*
 * Calls the order rescan service for one order and, on success, stores the returned order as the
 * current one. initialize must set the order id before ExecuteAsync runs; the callbacks set the
 * outcome while the inherited execution is awaited.
 */
using System;
using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{
    public class OrderRescanActionHandler : ChangeOrderActionHandler, IOrderRescanActionHandler
    {
        private long orderId;

        public void initialize(long orderId)
        {
            this.orderId = orderId;
        }

        public async Task<ActionHandlerOutcome> ExecuteAsync()
        {
            IOrderRescanServiceAgent serviceAgent = SmartResolver.GetInstance<IOrderRescanServiceAgent>();
            serviceAgent.initialize(orderId, successCallback);
            await ExecuteAsync(serviceAgent);

            return this.outcome;
        }

        protected override void successCallback(SmartOrder order, Shopper shopper)
        {
            // Base handling runs first, then the returned order replaces the current order and the
            // outcome becomes Success.
            base.successCallback(order, shopper);
            SmartResolver.GetInstance<ITransactionLifecycleManager>().SetSmartOrder(order);
            outcome = ActionHandlerOutcome.Success;
        }

        protected override void handleNetworkException(SmartException smartException)
        {
            outcome = ActionHandlerOutcome.Offline;
        }

        protected override void ReportError(SmartException smartException)
        {
            // Errors and warnings both end as Failed, with no base handling.
            outcome = ActionHandlerOutcome.Failed;
        }

        protected override void ReportWarning(SmartWarning smartWarning)
        {
            outcome = ActionHandlerOutcome.Failed;
        }
    }
}
