// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;

namespace Android.Widget
{
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}
