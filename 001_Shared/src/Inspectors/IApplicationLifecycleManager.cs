/*
 * Read and replace access to the app-wide configuration object.
 */
namespace Shared
{
    public interface IApplicationLifecycleManager
    {
        SmartAppConfiguration GetAppConfiguration();
        void SetAppConfiguration(SmartAppConfiguration appConfiguration);
    }
}
