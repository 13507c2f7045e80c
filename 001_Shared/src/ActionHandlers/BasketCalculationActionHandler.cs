/*
 * initialize stores the order id; ExecuteAsync resolves the calculation service agent, passes it
 * the id and successCallback, and runs it through the inherited error routing. Success, or warning
 * 203 routed by the parent class, stores the recalculated order as current and sets Success; any
 * other failure keeps the outcome the base set.
 */
using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{
    /// <summary>
    /// Recalculates the order's totals on the server; the result becomes the current order.
    /// </summary>
    public class BasketCalculationActionHandler : ChangeOrderActionHandler, IBasketCalculationActionHandler
    {
        private long orderId;

        public void initialize(long orderId)
        {
            this.orderId = orderId;
        }

        public async Task<ActionHandlerOutcome> ExecuteAsync()
        {
            IBasketCalculationServiceAgent serviceAgent = SmartResolver.GetInstance<IBasketCalculationServiceAgent>();
            serviceAgent.initialize(orderId, successCallback);
            await ExecuteAsync(serviceAgent);

            return this.outcome;
        }

        protected override void successCallback(SmartOrder order, Shopper shopper)
        {
            base.successCallback(order, shopper);
            SmartResolver.GetInstance<ITransactionLifecycleManager>().SetSmartOrder(order);
            outcome = ActionHandlerOutcome.Success;
        }
    }
}
