// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
namespace Android.Graphics
{
    public struct Color
    {
        public int R { get; }
        public int G { get; }
        public int B { get; }

        public Color(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
