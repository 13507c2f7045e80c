// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public int Which { get; }

        public DialogClickEventArgs(int which)
        {
            Which = which;
        }
    }
}
