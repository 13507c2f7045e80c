/*
 * Adapts an Action to Android's click listener; with a null action, clicks do nothing.
 */
using System;
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    public class OnClickListener : View.IOnClickListener
    {
        private readonly Action action;

        public OnClickListener(Action action)
        {
            this.action = action;
        }

        public void OnClick(View v)
        {
            action?.Invoke();
        }
    }
}
