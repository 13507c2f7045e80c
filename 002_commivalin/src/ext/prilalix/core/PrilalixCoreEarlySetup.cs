/*
 * Supplies the Prilalix configuration flag and the Bluetooth scale sampling setup through the
 * factory overrides that CoreEarlySetup defines.
 */
using com.mivalin.Sampling.MobileScale.core;
using Shared;

namespace com.mivalin.ext.prilalix.core
{
    public class PrilalixCoreEarlySetup : CoreEarlySetup
    {
        protected override IConfigurationFlag CreateConfigurationFlag() => new PrilalixConfigurationFlag();

        protected override ISamplingCoreEarlySetup CreateSamplingCoreEarlySetup() => new SamplingBluetoothScaleCoreEarlySetup();
    }
}
