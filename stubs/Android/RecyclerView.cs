// Stand-in for Xamarin.Android (the Android host can't be had here): the members the app calls.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    /// <summary>
    /// Creates and binds a holder for each item (no recycling) and redraws on Notify*; a changed
    /// item whose view type or count no longer fits is drawn anew with the whole list.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        public abstract class Adapter
        {
            internal RecyclerView recyclerView;

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public void NotifyDataSetChanged()
            {
                recyclerView?.Redraw();
            }

            public void NotifyItemChanged(int position)
            {
                recyclerView?.Rebind(position);
            }
        }

        public abstract class ViewHolder
        {
            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
            public int ItemViewType { get; internal set; }

            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }
        }

        private readonly List<ViewHolder> holders = new List<ViewHolder>();
        private Adapter adapter;

        public RecyclerView(Context context) : base(context)
        {
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            // A null adapter throws here, while Android's SetAdapter accepts null to clear the
            // list.
            adapter.recyclerView = this;
            // Holders are created and bound at once here; Android defers this to its next layout
            // pass.
            Redraw();
        }

        private void Redraw()
        {
            lock (holders)
            {
                holders.Clear();
                RemoveAllViews();
                for (int position = 0; position < adapter.ItemCount; position++)
                {
                    int viewType = adapter.GetItemViewType(position);
                    ViewHolder holder = adapter.OnCreateViewHolder(this, viewType);
                    holder.AdapterPosition = position;
                    holder.ItemViewType = viewType;
                    adapter.OnBindViewHolder(holder, position);
                    holders.Add(holder);
                    AddView(holder.ItemView);
                }
            }
        }

        private void Rebind(int position)
        {
            lock (holders)
            {
                if (holders.Count != adapter.ItemCount || position >= holders.Count || holders[position].ItemViewType != adapter.GetItemViewType(position))
                {
                    Redraw();
                }
                else if (position >= 0)
                {
                    adapter.OnBindViewHolder(holders[position], position);
                }
            }
        }
    }
}
