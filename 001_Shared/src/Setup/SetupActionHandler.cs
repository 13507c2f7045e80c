namespace Shared
{
    public class SetupActionHandler : ISetupActionHandler
    {
    }
}
