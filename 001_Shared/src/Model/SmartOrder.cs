/*
 * The order as the app holds it, built from OrderContract; validation is null when the server sent
 * no validation results.
 */
namespace Shared
{
    public class SmartOrder
    {
        public long id { get; set; }
        public double totalPrice { get; set; }
        public double totalGrossPrice { get; set; }
        public double totalDiscount { get; set; }
        public double totalItems { get; set; }
        public OrderValidationInfo validation { get; set; }
    }
}
