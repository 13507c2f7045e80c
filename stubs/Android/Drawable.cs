// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Graphics.Drawables
{
    public class Drawable
    {
        public string Name { get; }

        internal Drawable(string name)
        {
            Name = name;
        }
    }
}
