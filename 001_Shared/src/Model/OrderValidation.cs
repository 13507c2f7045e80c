/*
 * The validator results of one validation of the order.
 */
using System.Collections.Generic;

namespace Shared
{
    public class OrderValidation
    {
        public List<ValidatorResult> validatorResults { get; set; }
    }
}
