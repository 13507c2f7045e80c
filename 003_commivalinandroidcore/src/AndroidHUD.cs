using Android.App;
using Shared;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Shows the HUD as a progress dialog over the current screen.
    /// </summary>
    public class AndroidHUD : HUD
    {
        private ProgressDialog dialog;

        public override void Show(string text)
        {
            lock (this)
            {
                dialog?.Dismiss();
                dialog = ProgressDialog.Show(AndroidSmartNavigator.CurrentActivity, null, text);
            }
        }

        public override void Hide()
        {
            lock (this)
            {
                dialog?.Dismiss();
                dialog = null;
            }
        }
    }
}
