/*
 * The order as sent by the server, read by SmartOrderConverter; totalItems is a double like the
 * money totals.
 */
namespace Shared.MivaLin.Contracts.Model
{
    public class OrderContract
    {
        public long id { get; set; }
        public double totalPrice { get; set; }
        public double totalGrossPrice { get; set; }
        public double totalDiscount { get; set; }
        public double totalItems { get; set; }
        public ShopperContract shopper { get; set; }
        public ValidatorResultContract[] lastValidation { get; set; }
    }
}
