/*
 * Fetches the store's app configuration with a GET, because RequestBody is not overridden and the
 * base class sends a GET when the body is null. OnSuccess then passes only the response's
 * configuration to the callback stored by initialize.
 */
using System;
using Shared;
using Shared.MivaLin.Contracts.Model;

namespace MivaLin.ServiceAgent
{
    /// <summary>
    /// Loads the app configuration of this store.
    /// </summary>
    public class MobileConfigurationServiceAgent : SmartResponseServiceAgentBase<MobileConfigurationResponse>, IMobileConfigurationServiceAgent
    {
        private Action<SmartAppConfiguration> successCallback;

        public void initialize(Action<SmartAppConfiguration> successCallback)
        {
            this.successCallback = successCallback;
        }

        protected override string Path()
        {
            return "mobileConfiguration";
        }

        protected override void OnSuccess(MobileConfigurationResponse response)
        {
            // The null check lets the agent run without initialize having set a callback; the
            // configuration is then dropped.
            successCallback?.Invoke(response.configuration);
        }
    }
}
