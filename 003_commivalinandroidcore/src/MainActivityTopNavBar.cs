using Android.App;
using Android.Views;
using com.mivalin.android.core.sdk;

namespace com.mivalin.android.core
{
    public class MainActivityTopNavBar : IMainActivityTopNavBar
    {
        /// <summary>
        /// The top bar's back button goes back from the screen it is on.
        /// </summary>
        public void InitializeBackButton(View root)
        {
            root.FindViewById<View>(Resource.Id.backButton)?.SetOnClickListener(new OnClickListener(() => (root.Context as Activity)?.OnBackPressed()));
        }
    }
}
