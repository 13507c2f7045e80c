// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.IO;
using Android.Content;
using Android.Graphics.Drawables;
using AndroidStandIn;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// The drawable of that id in Resources/drawable; a missing one fails as on a device.
        /// </summary>
        public static Drawable GetDrawable(Context context, int id)
        {
            string name = ResourceTable.Name("Drawable", id);
            if (name == null || Directory.GetFiles(Path.Combine(ResourceTable.Directory, "drawable"), name + ".*").Length == 0)
            {
                throw new FileNotFoundException($"Resources$NotFoundException: drawable {id}");
            }
            return new Drawable(name);
        }
    }
}
