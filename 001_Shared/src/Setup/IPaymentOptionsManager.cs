/*
 * Member-less interface; the cashier-only manager implements it.
 */
namespace Shared
{
    public interface IPaymentOptionsManager
    {
    }
}
