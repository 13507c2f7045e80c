namespace Shared
{
    /// <summary>
    /// The flavor's choice of how samples are weighed.
    /// </summary>
    public interface ISamplingCoreEarlySetup
    {
    }
}
