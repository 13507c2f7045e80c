// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Text.Style
{
    public class UnderlineSpan
    {
    }
}
