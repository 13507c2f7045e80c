/*
 * Holds the app configuration in memory; it stays null until SetAppConfiguration is called, and
 * each call replaces it.
 */
namespace Shared
{
    public class ApplicationLifecycleManager : IApplicationLifecycleManager
    {
        private SmartAppConfiguration appConfiguration;

        public SmartAppConfiguration GetAppConfiguration()
        {
            return appConfiguration;
        }

        public void SetAppConfiguration(SmartAppConfiguration appConfiguration)
        {
            this.appConfiguration = appConfiguration;
        }
    }
}
