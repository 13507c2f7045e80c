/*
 * Declares a single call that sets up a back button inside the given root view.
 */
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    public interface IMainActivityTopNavBar
    {
        void InitializeBackButton(View root);
    }
}
