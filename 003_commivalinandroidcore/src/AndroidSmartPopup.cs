/*
 * Builds Android alert dialogs over the foreground activity. The error alert takes its title and
 * message from strings keyed on the exception code, and the picker lists the linked items'
 * descriptions. Each dialog forwards its buttons and its dismissal to the caller's actions, any of
 * which may be null.
 */
using System;
using System.Linq;
using Android.App;
using Shared;

namespace com.mivalin.android.core
{
    public class AndroidSmartPopup : SmartPopup
    {
        public override void Alert(SmartException smartException, Action onConfirm, Action onDismiss)
        {
            // For example, the network error code 100 gives the keys Title_100 and
            // Description_100.
            AlertDialog dialog = new AlertDialog.Builder(AndroidSmartNavigator.CurrentActivity)
                .SetTitle(LanguageUtils.LocalizedString("Title_" + smartException.code))
                .SetMessage(LanguageUtils.LocalizedString("Description_" + smartException.code))
                .SetPositiveButton(LanguageUtils.LocalizedString("ok"), (sender, args) => onConfirm?.Invoke())
                .Create();
            // Android also dismisses the dialog after a button click, so onDismiss runs after
            // onConfirm as well as on back or an outside tap.
            dialog.DismissEvent += (sender, args) => onDismiss?.Invoke();
            dialog.Show();
        }

        public override void ShowLinkedItemPopup(Action<int> onSelect, Action onCancel, Action onDismiss)
        {
            ILinkedItemModelInspector modelInspector = SmartResolver.GetInstance<ILinkedItemModelInspector>();
            // args.Which is the tapped row, and it matches the index in Items because Select keeps
            // their order.
            AlertDialog dialog = new AlertDialog.Builder(AndroidSmartNavigator.CurrentActivity)
                .SetTitle(modelInspector.Title)
                .SetMessage(modelInspector.Subtitle)
                .SetItems(modelInspector.Items.Select(item => item.description).ToArray(), (sender, args) => onSelect?.Invoke(args.Which))
                .SetNegativeButton(LanguageUtils.LocalizedString("cancel"), (sender, args) => onCancel?.Invoke())
                .Create();
            dialog.DismissEvent += (sender, args) => onDismiss?.Invoke();
            dialog.Show();
        }
    }
}
