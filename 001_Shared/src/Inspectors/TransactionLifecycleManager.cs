/*
 * Holds the current order in memory; it is null until the first SetSmartOrder, and each set
 * replaces it.
 */
namespace Shared
{
    /// <summary>
    /// Keeps the current order.
    /// </summary>
    public class TransactionLifecycleManager : ITransactionLifecycleManager
    {
        private SmartOrder order;

        public SmartOrder GetSmartOrder()
        {
            return order;
        }

        public void SetSmartOrder(SmartOrder order)
        {
            this.order = order;
        }
    }
}
