/*
 * An action on an order: approve, reject, or None.
 */
namespace Shared
{
    public enum ActionName
    {
        None,
        ApproveOrder,
        RejectOrder
    }
}
