/*
 * Maps a shopper contract to a Shopper carrying only its id; null stays null.
 */
using Shared.MivaLin.Contracts.Model;

namespace Shared.MivaLin.Contracts.Converters
{
    public class ShopperConverter
    {
        public Shopper Convert(ShopperContract contract)
        {
            return contract == null ? null : new Shopper { id = contract.id };
        }
    }
}
