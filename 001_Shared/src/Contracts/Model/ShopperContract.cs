/*
 * The shopper as sent by the server: only an id.
 */
namespace Shared.MivaLin.Contracts.Model
{
    public class ShopperContract
    {
        public string id { get; set; }
    }
}
