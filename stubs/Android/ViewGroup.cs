// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Collections.Generic;
using System.Text;
using Android.Content;

namespace Android.Views
{
    public class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index)
        {
            return children[index];
        }

        public void AddView(View child)
        {
            // No parent check here; Android throws if the child already has a parent.
            children.Add(child);
        }

        public void RemoveAllViews()
        {
            children.Clear();
        }

        internal override View Find(int id)
        {
            View found = base.Find(id);
            for (int i = 0; found == null && i < children.Count; i++)
            {
                found = children[i].Find(id);
            }
            return found;
        }

        public override void Render(StringBuilder screen, int depth)
        {
            if (Visibility == ViewStates.Visible)
            {
                base.Render(screen, depth);
                foreach (View child in children.ToArray())
                {
                    child.Render(screen, depth + 1);
                }
            }
        }
    }
}
