namespace MivaLin.ServiceAgent
{
    public class SetupServiceAgent : ISetupServiceAgent
    {
    }
}
