/*
 * Response body carrying a single order alongside the error codes.
 */
namespace Shared.MivaLin.Contracts.Model
{
    public class OrderResponse : SmartResponse
    {
        public OrderContract order { get; set; }
    }
}
