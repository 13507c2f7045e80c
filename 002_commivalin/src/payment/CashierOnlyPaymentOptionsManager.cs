using Shared;

namespace com.mivalin.payment.cashier.pendingOrder.core
{
    /// <summary>
    /// Payment happens only at the cashier, who settles the pending order.
    /// </summary>
    public class CashierOnlyPaymentOptionsManager : IPaymentOptionsManager
    {
    }
}
