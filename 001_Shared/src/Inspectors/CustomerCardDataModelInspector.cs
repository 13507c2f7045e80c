namespace Shared
{
    /// <summary>
    /// The customer card id that a deep link brought in.
    /// </summary>
    public class CustomerCardDataModelInspector : ICustomerCardDataModelInspector
    {
        public string uuid { get; set; }
    }
}
