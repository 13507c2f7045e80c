using Shared;

namespace com.mivalin.Sampling.MobileScale.core
{
    /// <summary>
    /// Samples are weighed on a Bluetooth scale.
    /// </summary>
    public class SamplingBluetoothScaleCoreEarlySetup : ISamplingCoreEarlySetup
    {
    }
}
