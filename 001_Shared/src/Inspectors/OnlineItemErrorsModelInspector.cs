using System.Linq;
using Shared.MivaLin;

namespace Shared
{
    /// <summary>
    /// Holds the order's item errors for the errors screen and tells it when to redraw.
    /// </summary>
    public class OnlineItemErrorsModelInspector : IOnlineItemErrorsModelInspector
    {
        public ItemErrorContainer container { get; set; } = new ItemErrorContainer();
        public bool DoneWithItems { get; set; }
        public ObservableAction refreshAction { get; } = new ObservableAction();

        /// <summary>
        /// Done once no linked or online error is left unhandled; scanning errors need no action.
        /// </summary>
        public void refresh()
        {
            DoneWithItems = container.linkedItemErrorDtos.All(error => error.handled) && container.onlineItemErrorDtos.All(error => error.handled);
            refreshAction.Invoke();
        }
    }
}
