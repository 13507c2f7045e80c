/*
 * Contract for the configuration agent: initialize takes only the result callback.
 */
using System;
using Shared;

namespace MivaLin.ServiceAgent
{
    public interface IMobileConfigurationServiceAgent : IServiceAgent
    {
        void initialize(Action<SmartAppConfiguration> successCallback);
    }
}
