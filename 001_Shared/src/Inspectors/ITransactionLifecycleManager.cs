/*
 * Read and replace access to the order currently in progress.
 */
namespace Shared
{
    public interface ITransactionLifecycleManager
    {
        SmartOrder GetSmartOrder();
        void SetSmartOrder(SmartOrder order);
    }
}
