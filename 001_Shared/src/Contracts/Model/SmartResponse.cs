namespace Shared.MivaLin.Contracts.Model
{
    /// <summary>
    /// The base of the server's responses: a non-zero code reports an error or a warning.
    /// </summary>
    public class SmartResponse
    {
        public int errorCode { get; set; }
        public int warningCode { get; set; }
    }
}
