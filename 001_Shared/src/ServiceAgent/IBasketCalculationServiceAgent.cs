/*
 * Contract for the order-calculation agent: initialize with an order id first.
 */
using System;
using Shared;

namespace MivaLin.ServiceAgent
{
    public interface IBasketCalculationServiceAgent : IServiceAgent
    {
        void initialize(long orderId, Action<SmartOrder, Shopper> successCallback);
    }
}
