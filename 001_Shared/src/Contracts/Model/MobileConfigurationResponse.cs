/*
 * Response body carrying the app configuration alongside the error codes.
 */
namespace Shared.MivaLin.Contracts.Model
{
    public class MobileConfigurationResponse : SmartResponse
    {
        public SmartAppConfiguration configuration { get; set; }
    }
}
