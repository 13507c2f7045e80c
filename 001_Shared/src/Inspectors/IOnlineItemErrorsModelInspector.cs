/*
 * Item error container, done flag and a refresh action that observers can watch.
 */
using Shared.MivaLin;

namespace Shared
{
    public interface IOnlineItemErrorsModelInspector
    {
        ItemErrorContainer container { get; set; }
        bool DoneWithItems { get; set; }
        ObservableAction refreshAction { get; }
        void refresh();
    }
}
