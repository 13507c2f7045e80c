// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Graphics
{
    public class Typeface
    {
        public static readonly Typeface Default = new Typeface();
    }
}
