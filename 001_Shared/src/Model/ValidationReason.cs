/*
 * Outcome of a weight validation: passed, overweight or underweight.
 */
namespace Shared
{
    public enum ValidationReason
    {
        ValidationPassed,
        ValidationOverWeight,
        ValidationUnderWeight
    }
}
