namespace Shared
{
    /// <summary>
    /// The result of the weight check of the order against the expected weight distribution.
    /// </summary>
    public class GaussianValidatorResult : ValidatorResult
    {
    }
}
