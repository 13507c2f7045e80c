// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Collections.Generic;
using System.Text;
using Android.Content;
using AndroidStandIn;

namespace Android.Views
{
    public class View
    {
        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        private IOnClickListener clickListener;

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }

        public View(Context context)
        {
            Context = context;
        }

        public void SetOnClickListener(IOnClickListener listener)
        {
            clickListener = listener;
        }

        /// <summary>
        /// A tap on the view, as the user would make it.
        /// </summary>
        public bool PerformClick()
        {
            clickListener?.OnClick(this);
            return clickListener != null;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>
        /// What the screen shows of this view, one line a view; gone and invisible views show nothing.
        /// </summary>
        public virtual void Render(StringBuilder screen, int depth)
        {
            if (Visibility == ViewStates.Visible)
            {
                screen.Append(' ', depth * 2).Append(GetType().Name);
                string name = ResourceTable.Name("Id", Id);
                if (name != null)
                {
                    screen.Append(" #").Append(name);
                }
                string content = Content();
                screen.AppendLine(string.IsNullOrEmpty(content) ? "" : ": " + content);
            }
        }

        protected virtual string Content()
        {
            return null;
        }
    }
}
