// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Graphics
{
    public class Bitmap
    {
        public int Width { get; }
        public int Height { get; }

        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }
}
