/*
 * Base contract of every agent contract shown except ISetupServiceAgent: a single awaitable
 * ExecuteAsync.
 */
using System.Threading.Tasks;

namespace MivaLin.ServiceAgent
{
    public interface IServiceAgent
    {
        Task ExecuteAsync();
    }
}
