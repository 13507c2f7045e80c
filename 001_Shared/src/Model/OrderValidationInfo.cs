/*
 * Wraps the last validation of an order, as built by SmartOrderConverter.
 */
namespace Shared
{
    public class OrderValidationInfo
    {
        public OrderValidation lastValidation { get; set; }
    }
}
