/*
 * Holds the supported cart types as a settable string array.
 */
namespace Shared
{
    public interface ICartTypesConfiguration
    {
        string[] SupportedCartTypes { get; set; }
    }
}
