/*
 * Rescan handler; initialize takes the order id before ExecuteAsync runs.
 */
namespace Shared
{
    public interface IOrderRescanActionHandler : IActionHandler
    {
        void initialize(long orderId);
    }
}
