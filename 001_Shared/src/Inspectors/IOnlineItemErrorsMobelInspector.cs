using Shared.MivaLin;

namespace Shared
{
    public interface IOnlineItemErrorsMobelInspector
    {
        ItemErrorContainer container { get; set; }
        bool DoneWithItems { get; set; }
        ObservableAction refreshAction { get; }
        void refresh();
    }
}
