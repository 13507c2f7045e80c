namespace Shared.MivaLin.Contracts.Model
{
    /// <summary>
    /// One validator's result of the order's last validation; type "gaussian" is the weight check.
    /// </summary>
    public class ValidatorResultContract
    {
        public string type { get; set; }
        public ValidationReason validationReason { get; set; }
    }
}
