/*
 * Model inspector that is told when its order has been updated.
 */
namespace Shared
{
    public interface IAdminOrderModelInspector
    {
        void NotifyOrderUpdated();
    }
}
