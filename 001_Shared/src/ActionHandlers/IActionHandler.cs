/*
 * A server action that runs asynchronously and resolves to its outcome.
 */
using System.Threading.Tasks;

namespace Shared
{
    public interface IActionHandler
    {
        Task<ActionHandlerOutcome> ExecuteAsync();
    }
}
