using System;

namespace Shared
{
    /// <summary>
    /// The app's dialogs; the platform registers its implementation.
    /// </summary>
    public abstract class SmartPopup
    {
        public static SmartPopup Instance => SmartResolver.GetInstance<SmartPopup>();

        /// <summary>
        /// Shows the strings Title_{code} and Description_{code}.
        /// </summary>
        public abstract void Alert(SmartException smartException, Action onConfirm, Action onDismiss);

        /// <summary>
        /// The picker of the items in ILinkedItemModelInspector; onSelect gets the chosen index.
        /// </summary>
        public abstract void ShowLinkedItemPopup(Action<int> onSelect, Action onCancel, Action onDismiss);
    }
}
