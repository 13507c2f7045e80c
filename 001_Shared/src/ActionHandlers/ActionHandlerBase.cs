using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{
    /// <summary>
    /// Runs a service agent and routes what went wrong: a failure to reach the server to
    /// handleNetworkException, a warning to ReportWarning and an error to ReportError. The base
    /// handlers show the popup and set the outcome.
    /// </summary>
    public abstract class ActionHandlerBase
    {
        protected ActionHandlerOutcome outcome = ActionHandlerOutcome.Failed;

        protected async Task ExecuteAsync(IServiceAgent serviceAgent)
        {
            outcome = ActionHandlerOutcome.Failed;
            try
            {
                await serviceAgent.ExecuteAsync();
            }
            catch (SmartWarning smartWarning)
            {
                ReportWarning(smartWarning);
            }
            catch (SmartException smartException) when (smartException.level == ExceptionLevel.Network)
            {
                handleNetworkException(smartException);
            }
            catch (SmartException smartException)
            {
                ReportError(smartException);
            }
        }

        protected virtual void handleNetworkException(SmartException smartException)
        {
            SmartPopup.Instance?.Alert(smartException, null, null);
            outcome = ActionHandlerOutcome.Offline;
        }

        protected virtual void ReportError(SmartException smartException)
        {
            SmartPopup.Instance?.Alert(smartException, null, null);
            outcome = ActionHandlerOutcome.Failed;
        }

        protected virtual void ReportWarning(SmartWarning smartWarning)
        {
            SmartPopup.Instance?.Alert(smartWarning, null, null);
            outcome = ActionHandlerOutcome.Failed;
        }

        protected void ReportServiceNotFound()
        {
            SmartPopup.Instance?.Alert(new SmartException(80404, ExceptionLevel.Error), null, null);
            outcome = ActionHandlerOutcome.ServiceNotFound;
        }
    }
}
