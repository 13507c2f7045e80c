using System;
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// Runs a view's click action, ignoring a repeat click within a short time.
    /// </summary>
    public class SafeClickImposer
    {
        private static readonly TimeSpan minimumInterval = TimeSpan.FromMilliseconds(500);
        private DateTime lastClick = DateTime.MinValue;

        public void Impose(View view, Action action)
        {
            view?.SetOnClickListener(new OnClickListener(() =>
            {
                if (DateTime.UtcNow - lastClick < minimumInterval)
                {
                    return;
                }
                lastClick = DateTime.UtcNow;
                action();
            }));
        }
    }
}
