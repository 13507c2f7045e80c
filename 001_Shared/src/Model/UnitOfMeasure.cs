/*
 * Unit for weights, either kilograms or pounds.
 */
namespace Shared
{
    public enum UnitOfMeasure
    {
        Kilogram,
        Pound
    }
}
