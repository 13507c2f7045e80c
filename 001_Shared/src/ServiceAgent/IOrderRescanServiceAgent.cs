/*
 * Contract for the rescan agent, with the same shape as the calculation contract.
 */
using System;
using Shared;

namespace MivaLin.ServiceAgent
{
    public interface IOrderRescanServiceAgent : IServiceAgent
    {
        void initialize(long orderId, Action<SmartOrder, Shopper> successCallback);
    }
}
