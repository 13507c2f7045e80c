// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified,
        Portrait,
        Landscape
    }
}
