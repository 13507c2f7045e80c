/*
 * Holds the customer card id as a settable string value.
 */
namespace Shared
{
    public interface ICustomerCardDataModelInspector
    {
        string uuid { get; set; }
    }
}
