/*
 * Plain holder for a section's row in SectionsRecyclerViewAdapter, adding nothing to its base.
 */
using Android.Support.V7.Widget;
using Android.Views;

namespace com.mivalin.android.core.sdk
{
    public class RowViewHolder : RecyclerView.ViewHolder
    {
        public RowViewHolder(View itemView) : base(itemView)
        {
        }
    }
}
