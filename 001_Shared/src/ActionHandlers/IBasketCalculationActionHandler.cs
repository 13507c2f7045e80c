/*
 * Recalculation handler; initialize takes the order id before ExecuteAsync runs.
 */
namespace Shared
{
    public interface IBasketCalculationActionHandler : IActionHandler
    {
        void initialize(long orderId);
    }
}
