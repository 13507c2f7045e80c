namespace Shared.MivaLin.Contracts
{
    public class SetupContract : ISetupContract
    {
    }
}
