/*
 * Plain holder for a section's header in SectionsRecyclerViewAdapter, adding nothing to its base.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    public class HeaderViewHolder : RecyclerView.ViewHolder
    {
        public HeaderViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
