// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;
using System.Text;
using AndroidStandIn;

namespace Android.App
{
    public abstract class Dialog
    {
        public event EventHandler DismissEvent;

        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            AndroidHost.ShowDialog(this);
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                AndroidHost.RemoveDialog(this);
                DismissEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        public abstract void Render(StringBuilder screen);
    }
}
