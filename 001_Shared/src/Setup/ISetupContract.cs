/*
 * Member-less interface, implemented by the empty SetupContract.
 */
namespace Shared.MivaLin.Contracts
{
    public interface ISetupContract
    {
    }
}
