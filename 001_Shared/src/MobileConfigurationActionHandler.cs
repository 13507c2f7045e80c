/*
 * Fetches a new mobile configuration through a service agent and reports the result as an outcome.
 * The success callback or the error hooks set the outcome as a side effect while the inherited
 * ExecuteAsync awaits the agent, and the outcome is then returned.
 */
using System;
using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{

    public class MobileConfigurationActionHandler : ActionHandlerBase, IMobileConfigurationActionHandler
    {

        public void initialize()
        {

        }

        public async Task<ActionHandlerOutcome> ExecuteAsync()
        {

            SmartLogger.log(GetType().Name, "Executing new mobile config");
            IMobileConfigurationServiceAgent serviceAgent = SmartResolver.GetInstance<IMobileConfigurationServiceAgent>();
            serviceAgent.initialize(successCallback);

            await ExecuteAsync(serviceAgent);

            return this.outcome;
        }

        private void successCallback(SmartAppConfiguration appConfiguration)
        {
            SmartLogger.log(GetType().Name, "New mobile config ended");
            // Supported cart types are reset to null before the new configuration is stored.
            SmartResolver.GetInstance<ICartTypesConfiguration>().SupportedCartTypes = null;
            SmartResolver.GetInstance<IApplicationLifecycleManager>().SetAppConfiguration(appConfiguration);

            outcome = ActionHandlerOutcome.Success;
        }

        protected override void handleNetworkException(SmartException smartException)
        {
            // Network failures report Offline instead of going through ReportError.
            outcome = ActionHandlerOutcome.Offline;
        }

        protected override void ReportError(SmartException smartException)
        {
            SmartLogger.log(GetType().Name, "New mobile config exception - " + smartException.code);
            // Code 80404 goes to ReportServiceNotFound and 80406 yields ServiceNotAcceptable; any
            // other code falls back to the base error handling.
            if (smartException.code == 80404)
            {
                ReportServiceNotFound();
            }
            else if (smartException.code == 80406)
            {
                outcome = ActionHandlerOutcome.ServiceNotAcceptable;
            }
            else
            {
                base.ReportError(smartException);
            }
        }
    }
}
