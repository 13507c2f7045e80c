/*
 * RecyclerView adapter that shows a flat list of item errors using the row holder from
 * OnlineItemErrorAdapter. It passes the handle and remove callbacks to every row it creates.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core
{
    public class ItemErrorAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// A null list counts as empty.
        /// </summary>
        public override int ItemCount => itemErrors?.Count ?? 0;

        List<ItemErrorDto> itemErrors;
        Action<ItemErrorDto, int> handleItem;
        Action<ItemErrorDto, int> removeItem;

        public ItemErrorAdapter(List<ItemErrorDto> itemErrors, Action<ItemErrorDto, int> handleItem, Action<ItemErrorDto, int> removeItem)
        {
            this.handleItem = handleItem;
            this.itemErrors = itemErrors;
            this.removeItem = removeItem;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders come from OnCreateViewHolder below, so this cast matches. bind fills the
            // text, image and buttons for the error at this position.
            var cell = holder as OnlineItemErrorAdapter.OnlineItemErrorRowViewHolder;
            cell.bind(this.itemErrors[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(OnlineItemErrorAdapter.OnlineItemErrorRowViewHolder.layoutResource, parent, false);
            return new OnlineItemErrorAdapter.OnlineItemErrorRowViewHolder(view, this.handleItem, this.removeItem);
        }
    }
}
