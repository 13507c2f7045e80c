// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;
using Android.Views;

namespace Android.Support.Constraints
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context)
        {
        }
    }
}
