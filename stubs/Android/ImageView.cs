// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public Drawable Drawable { get; private set; }
        public Bitmap Bitmap { get; private set; }

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            Bitmap = null;
        }

        public void SetImageBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
            // Drawable turns null here; Android would wrap the bitmap in a BitmapDrawable.
            Drawable = null;
        }

        protected override string Content()
        {
            return Bitmap != null ? $"[image {Bitmap.Width}x{Bitmap.Height}]" : Drawable != null ? $"[{Drawable.Name}]" : null;
        }
    }
}
