// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Views
{
    public class Window
    {
        public View DecorView { get; internal set; }
    }
}
