/*
 * Builds the totals request for one order. initialize stores the order id and the callback, and
 * Path and RequestBody then read the id, so initialize must be called before the agent runs.
 */
using System;
using Shared;
using Shared.MivaLin.Contracts.Model;
using Shared.ServiceAgent;

namespace MivaLin.ServiceAgent
{
    /// <summary>
    /// Has the server calculate the order's totals.
    /// </summary>
    public class BasketCalculationServiceAgent : ChangeOrderServiceAgentBase<OrderResponse>, IBasketCalculationServiceAgent
    {
        /// <summary>
        /// Stays zero until initialize runs. CoreEarlySetup registers one shared instance, so each
        /// initialize replaces the previous order's id.
        /// </summary>
        private long orderId;

        public void initialize(long orderId, Action<SmartOrder, Shopper> successCallback)
        {
            this.orderId = orderId;
            this.callbackAction = successCallback;
        }

        protected override string Path()
        {
            return $"orders/{orderId}/calculate";
        }

        protected override object RequestBody()
        {
            return new { orderId };
        }
    }
}
