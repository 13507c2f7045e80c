/*
 * Member-less interface; unlike the other agent contracts, it does not extend IServiceAgent.
 */
namespace MivaLin.ServiceAgent
{
    public interface ISetupServiceAgent
    {
    }
}
