/*
 * Base for service agents whose responses carry an order. On success it converts the order and its
 * shopper into app models and passes both to callbackAction. Warning 203 is turned into a thrown
 * exception that carries the converted order and shopper, bypassing the base warning handling.
 */
using Shared.MivaLin.Contracts.Converters;
using Shared.MivaLin.Contracts.Model;
using MivaLin.ServiceAgent;
using System;
namespace Shared.ServiceAgent
{
    public abstract class ChangeOrderServiceAgentBase<TResponseBase> : SmartResponseServiceAgentBase<TResponseBase> where TResponseBase : OrderResponse
    {
        private SmartOrderConverter smartOrderConverter = new SmartOrderConverter();
        private ShopperConverter shopperConverter = new ShopperConverter();
        /// <summary>
        /// Set by subclasses; when it is null, ?.Invoke skips evaluating its arguments, so no
        /// conversion happens and nothing is invoked.
        /// </summary>
        protected Action<SmartOrder, Shopper> callbackAction;


        protected override bool ReportWarning(SmartWarning smartWarning, Action<TResponseBase> successCallback, TResponseBase response)
        {
            if (smartWarning.code == 203)
            {
                throw createWarningFromResponse(smartWarning, successCallback, response);
            }
            return base.ReportWarning(smartWarning, successCallback, response);
        }

        protected override void OnSuccess(TResponseBase response)
        {
            callbackAction?.Invoke(convertSmartOrder(response), convertShopper(response));
        }

        protected SmartOrder convertSmartOrder(TResponseBase response)
        {
            // A null response passes null to the converter through the ?. chain.
            return smartOrderConverter.Convert(response?.order);
        }

        protected Shopper convertShopper(TResponseBase response)
        {
            return shopperConverter.Convert(response?.order?.shopper);
        }

        protected SmartWarning createWarningFromResponse(SmartWarning smartWarning, Action<TResponseBase> successCallback, TResponseBase response)
        {
            // The shopper is converted before the order, and both travel in the OrderSmartWarning
            // that ReportWarning throws.
            Shopper shopper = convertShopper(response);
            SmartOrder order = convertSmartOrder(response);
            return new OrderSmartWarning(smartWarning, order, shopper);
        }

    }
}
