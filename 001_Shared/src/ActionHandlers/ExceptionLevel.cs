namespace Shared
{
    /// <summary>
    /// Network marks a failure to reach the server at all.
    /// </summary>
    public enum ExceptionLevel
    {
        Error,
        Warning,
        Network
    }
}
