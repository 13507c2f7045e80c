// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using Android.Content;
using AndroidStandIn;

namespace Android.Views
{
    public class LayoutInflater
    {
        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view = LayoutLoader.Inflate(context, resource);
            if (attachToRoot)
            {
                root.AddView(view);
            }
            return view;
        }
    }
}
