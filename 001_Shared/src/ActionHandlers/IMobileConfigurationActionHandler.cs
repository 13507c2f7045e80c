/*
 * Configuration handler whose initialize takes no arguments before ExecuteAsync.
 */
namespace Shared
{
    public interface IMobileConfigurationActionHandler : IActionHandler
    {
        void initialize();
    }
}
