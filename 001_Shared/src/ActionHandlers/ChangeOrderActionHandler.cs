namespace Shared
{
    /// <summary>
    /// Base of the handlers whose call answers with the changed order.
    /// </summary>
    public abstract class ChangeOrderActionHandler : ActionHandlerBase
    {
        protected virtual void successCallback(SmartOrder order, Shopper shopper)
        {
            SmartLogger.log(GetType().Name, "Order changed - " + order?.id);
        }

        /// <summary>
        /// Warning 203 comes with the changed order, which is passed on as a success.
        /// </summary>
        protected override void ReportWarning(SmartWarning smartWarning)
        {
            if (smartWarning is OrderSmartWarning orderWarning && orderWarning.code == 203)
            {
                successCallback(orderWarning.order, orderWarning.shopper);
                return;
            }
            base.ReportWarning(smartWarning);
        }
    }
}
