/*
 * The results an action handler reports back to its caller.
 */
namespace Shared
{
    public enum ActionHandlerOutcome
    {
        Success,
        Failed,
        Offline,
        ServiceNotFound,
        ServiceNotAcceptable,
        GiftCardActivationOffline
    }
}
