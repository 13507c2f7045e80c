/*
 * Member-less interface, implemented by the empty SetupActionHandler.
 */
namespace Shared
{
    public interface ISetupActionHandler
    {
    }
}
