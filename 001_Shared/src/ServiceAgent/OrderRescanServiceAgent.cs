/*
 * Builds the rescan request for one order. initialize stores the id and the callback, and Path
 * reads the id. Unlike the calculation agent, it gives only a path and no request body of its own.
 */
using System;
using Shared;
using Shared.MivaLin.Contracts.Model;
using Shared.ServiceAgent;

namespace MivaLin.ServiceAgent
{
    /// <summary>
    /// Loads an order again from the server.
    /// </summary>
    public class OrderRescanServiceAgent : ChangeOrderServiceAgentBase<OrderResponse>, IOrderRescanServiceAgent
    {
        private long orderId;

        public void initialize(long orderId, Action<SmartOrder, Shopper> successCallback)
        {
            this.orderId = orderId;
            this.callbackAction = successCallback;
        }

        protected override string Path()
        {
            return $"orders/{orderId}/rescan";
        }
    }
}
