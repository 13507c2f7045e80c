// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }
}
