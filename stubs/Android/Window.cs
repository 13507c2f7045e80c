// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.App;

namespace Android.Views
{
    public class Window
    {
        public Activity Activity { get; }
        public View DecorView { get; internal set; }

        public Window(Activity activity)
        {
            Activity = activity;
        }
    }
}
