/*
 * Maps a server order contract to a SmartOrder, copying the id and totals and wrapping the last
 * validation's results in the nested validation objects; a null contract gives a null order.
 */
using System.Linq;
using Shared.MivaLin.Contracts.Model;

namespace Shared.MivaLin.Contracts.Converters
{
    public class SmartOrderConverter
    {
        public SmartOrder Convert(OrderContract contract)
        {
            if (contract == null)
            {
                return null;
            }
            // The contract's shopper is not copied; a null lastValidation leaves validation null,
            // while an empty array gives an empty result list.
            return new SmartOrder
            {
                id = contract.id,
                totalPrice = contract.totalPrice,
                totalGrossPrice = contract.totalGrossPrice,
                totalDiscount = contract.totalDiscount,
                totalItems = contract.totalItems,
                validation = contract.lastValidation == null ? null : new OrderValidationInfo
                {
                    lastValidation = new OrderValidation { validatorResults = contract.lastValidation.Select(ConvertResult).ToList() }
                }
            };
        }

        private ValidatorResult ConvertResult(ValidatorResultContract contract)
        {
            // Only the exact lowercase type "gaussian" gives a GaussianValidatorResult; any other
            // type, or null, gives a plain one.
            ValidatorResult result = contract.type == "gaussian" ? new GaussianValidatorResult() : new ValidatorResult();
            result.validationReason = contract.validationReason;
            return result;
        }
    }
}
