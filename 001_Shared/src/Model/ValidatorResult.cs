/*
 * One validator's outcome of an order validation.
 */
namespace Shared
{
    public class ValidatorResult
    {
        public ValidationReason validationReason { get; set; }
    }
}
