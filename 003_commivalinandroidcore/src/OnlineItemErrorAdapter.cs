/*
 * Sectioned RecyclerView adapter listing item errors from an ItemErrorContainer under up to three
 * headed sections: scanning, linked item and online item errors. SectionCount assigns section
 * numbers to the non-empty lists, and the header, row and count methods map a section back to its
 * list through those numbers. Row taps reach handleItem and removeItem, which raise
 * handleItemEvent and removeItemEvent. Setting refresh redraws the row that was last handled.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using com.mivalin.android.core.sdk;
using Shared;
using Shared.MivaLin.Views;
using Android.Support.Constraints;
using Android.Text;
using Android.Text.Style;
using Android.Graphics;
using Android.Support.V4.Content;

namespace com.mivalin.android.core
{
    public class OnlineItemErrorAdapter : SectionsRecyclerViewAdapter
    {
        /// <summary>
        /// Section number of each list, or -1 while that list is null or empty. These values are
        /// rewritten on every read of SectionCount.
        /// </summary>
        private int scanningErrorSection = -1;
        private int linkedItemSection = -1;
        private int giftCardSection = -1;

        /// <summary>
        /// Adapter position from the last handleItem call, kept so refresh can redraw just that
        /// row; -1 means none.
        /// </summary>
        private int currentlyHandledPosition = -1;

        public event EventHandler<ItemErrorDto> handleItemEvent;
        public event EventHandler<ItemErrorDto> removeItemEvent;

        private ItemErrorContainer _container;
        public ItemErrorContainer container
        {
            get { return _container; }
            set
            {
                _container = value;
                // Replacing the container redraws the whole list.
                NotifyDataSetChanged();
            }
        }

        public bool refresh{
            get
            {
                return false;
            }
            set
            {
                // Any assignment, true or false, redraws the last handled row and clears the
                // record. The getter always returns false, so this property works only as a
                // trigger.
                if (this.currentlyHandledPosition != -1){
                    NotifyItemChanged(this.currentlyHandledPosition);
                }
                this.currentlyHandledPosition = -1;
            }
        }

        public OnlineItemErrorAdapter()
        {
        }

        public override int SectionCount
        {
            get
            {
                int item = 0;
                // Lists are numbered in fixed order, skipping empty ones. For example, with only
                // linked and online errors present, linkedItemSection is 0, giftCardSection is 1
                // and scanningErrorSection stays -1.
                scanningErrorSection = linkedItemSection = giftCardSection = -1;
                // With no container, every index stays -1 and no sections are shown.
                if (container == null) { return 0; }

                if (container.itemErrorDtos != null && container.itemErrorDtos.Count > 0)
                {
                    scanningErrorSection = item;
                    item++;
                }

                if (container.linkedItemErrorDtos != null && container.linkedItemErrorDtos.Count > 0)
                {
                    linkedItemSection = item;
                    item++;
                }

                if (container.onlineItemErrorDtos != null && container.onlineItemErrorDtos.Count > 0)
                {
                    giftCardSection = item;
                    item++;
                }
                return item;
            }
        }

        public override void bindHeaderForSection(HeaderViewHolder holder, int section)
        {
            OnlineItemErrorHeaderViewHolder headerHolder = holder as OnlineItemErrorHeaderViewHolder;

            string title = "";
            string description = "";
            // Titles and descriptions are fixed strings; a section matching no index gets empty
            // texts.
            if (section == scanningErrorSection)
            {
                title = "scanning errors";
                description = "errors description";
            }
            else if (section == linkedItemSection)
            {
                title = "Linked item errors";
                description = "linked errors description";
            }
            else if (section == giftCardSection)
            {
                title = "online item errors";
                description = "online errors description";
            }

            headerHolder.bind(title, description);
        }

        public override void bindRow(RowViewHolder holder, int position, int section)
        {
            OnlineItemErrorRowViewHolder rowHolder = holder as OnlineItemErrorRowViewHolder;
            ItemErrorDto dto;

            if (section == scanningErrorSection)
            {
                dto = container.itemErrorDtos[position];
            }
            else if (section == linkedItemSection)
            {
                dto = container.linkedItemErrorDtos[position];
            }
            else if (section == giftCardSection)
            {
                dto = container.onlineItemErrorDtos[position];
            }
            else
            {
                dto = null;
            }
            rowHolder.bind(dto);
        }

        public override int numberOfItemsInSection(int section)
        {
            // Empty lists keep index -1, so a section number from 0 up to SectionCount − 1 maps to
            // a non-empty list.
            if (section == scanningErrorSection)
            {
                return container.itemErrorDtos.Count;
            }
            else if (section == linkedItemSection)
            {
                return container.linkedItemErrorDtos.Count;
            }
            else if (section == giftCardSection)
            {
                return container.onlineItemErrorDtos.Count;
            }

            return 0;
        }

        public override HeaderViewHolder OnCreateHeader(ViewGroup parent, int section)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(OnlineItemErrorHeaderViewHolder.layoutResource, parent, false);
            return new OnlineItemErrorHeaderViewHolder(view);
        }

        public override RowViewHolder OnCreateRow(ViewGroup parent, int section)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(OnlineItemErrorRowViewHolder.layoutResource, parent, false);
            // Every section uses the same row layout. The adapter's private handlers are passed in
            // so row taps reach the public events.
            return new OnlineItemErrorRowViewHolder(view, handleItem, removeItem);
        }

        void handleItem(ItemErrorDto itemError, int position)
        {
            // The position is stored before the event fires, so a listener that later sets refresh
            // redraws this row.
            this.currentlyHandledPosition = position;
            handleItemEvent?.Invoke(this, itemError);
        }

        void removeItem(ItemErrorDto itemError, int position)
        {
            // The event runs before the full redraw, so any change a listener makes to the
            // container appears in it.
            removeItemEvent?.Invoke(this, itemError);
            NotifyDataSetChanged();
        }

        internal class OnlineItemErrorHeaderViewHolder : HeaderViewHolder
        {
            TextView titleTextView;
            TextView instructionsTextView;

            public static int layoutResource = Resource.Layout.header_online_item_errors;

            public OnlineItemErrorHeaderViewHolder(View itemView, IClickListener listener = null) : base(itemView)
            {
                this.titleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
                this.instructionsTextView = itemView.FindViewById<TextView>(Resource.Id.instructionsTextView);
            }

            public void bind(string title, string description)
            {
                this.titleTextView.Text = title;
                this.instructionsTextView.Text = description;
            }
        }

        internal class OnlineItemErrorRowViewHolder : RowViewHolder
        {
            public static int layoutResource = Resource.Layout.row_online_item_errors_scanning;

            ImageView itemImage;

            TextView titleTextView;
            TextView detailsTextView;
            TextView errorTextView;
            ConstraintLayout actionButton;

            ImageViewItemAssociator associator;
            SafeClickImposer safeClickImposer;

            Action<ItemErrorDto, int> handleItem;
            Action<ItemErrorDto, int> removeItem;

            public OnlineItemErrorRowViewHolder(View itemView, Action<ItemErrorDto, int> handleItem, Action<ItemErrorDto, int> removeItem) : base(itemView)
            {
                this.itemImage = itemView.FindViewById<ImageView>(Resource.Id.itemImage);

                this.titleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
                this.detailsTextView = itemView.FindViewById<TextView>(Resource.Id.detailsTextView);
                this.errorTextView = itemView.FindViewById<TextView>(Resource.Id.errorTextView);
                this.actionButton = itemView.FindViewById<ConstraintLayout>(Resource.Id.actionButton);

                this.associator = new ImageViewItemAssociator();
                this.safeClickImposer = new SafeClickImposer();

                this.handleItem = handleItem;
                this.removeItem = removeItem;
            }

            public void bind(ItemErrorDto item)
            {
                // Without a description, the row shows a localized "barcode" label with "#" and
                // the barcode below it. Otherwise it shows the description alone and hides the
                // details line.
                if (item.description == null)
                {
                    this.titleTextView.Text = LanguageUtils.LocalizedString("barcode") + "#";
                    this.detailsTextView.Text = item.barcode;
                    this.detailsTextView.Visibility = ViewStates.Visible;
                }
                else
                {
                    this.titleTextView.Text = item.description;
                    this.detailsTextView.Text = "";
                    this.detailsTextView.Visibility = ViewStates.Gone;
                }

                this.associateItemImage(item);

                this.setCellButtons(item);
            }

            void setCellButtons(ItemErrorDto item)
            {
                // Linked and online errors get an underlined "remove" link and an action button
                // that is hidden once the item is handled. Other errors show a red error title and
                // no actions.
                if ((item is LinkedItemErrorDto) || (item is OnlineItemErrorDto))
                {
                    this.actionButton.Visibility = item.handled ? ViewStates.Gone : ViewStates.Visible;

                    // Listeners are reassigned on each bind because holders are recycled.
                    // AdapterPosition is read at tap time, so it reflects where the row is then.
                    safeClickImposer.Impose(this.actionButton, () => {
                        this.handleItem?.Invoke(item, this.AdapterPosition);
                    });
                    var handleStr = LanguageUtils.LocalizedString("remove");
                    SpannableString content = new SpannableString(handleStr);
                    content.SetSpan(new UnderlineSpan(), 0, content.Length(), 0);
                    this.errorTextView.SetText(content, TextView.BufferType.Spannable);
                    this.errorTextView.SetTextColor(new Color(0, 0, 0));
                    FontsManager.Instance.overrideFont(this.errorTextView, false);

                    this.errorTextView.SetOnClickListener(new OnClickListener(() => {
                        this.removeItem?.Invoke(item, this.AdapterPosition);
                    }));
                }
                else
                {
                    // The text key is built from the error code, e.g. errorCode 12 looks up
                    // "Title_12".
                    this.errorTextView.Text = LanguageUtils.LocalizedString(String.Format("Title_{0}", item.errorCode));
                    this.errorTextView.SetTextColor(new Color(255, 0, 0));
                    FontsManager.Instance.overrideFont(this.errorTextView, true);
                    // Clears any remove handler left over from an earlier bind of this recycled
                    // holder.
                    this.errorTextView.SetOnClickListener(null);
                    this.actionButton.Visibility = ViewStates.Gone;
                }

            }

            /// <summary>
            /// Linked errors load their image through the associator, and online errors show the
            /// offline gift card icon. Other errors use the associator unless the resolved URL is
            /// exactly ".png", which shows the offline scanning error icon instead.
            /// </summary>
            void associateItemImage(ItemErrorDto item)
            {
                if (item is LinkedItemErrorDto)
                {
                    this.associator.associate(this.itemImage, item);
                }
                else if (item is OnlineItemErrorDto)
                {
                    var resource = Resource.Drawable.offlineGiftCardIcon;
                    this.itemImage.SetImageDrawable(ContextCompat.GetDrawable(this.itemImage.Context, resource));
                }
                else
                {
                    // If no resolver is registered, url is null and the associator is used.
                    var url = SmartResolver.GetInstance<IImageURLResolver>()?.GetImageURL(item.imageName);
                    if (url == ".png")
                    {
                        var resource = Resource.Drawable.offlineScanningErrorIcon;
                        this.itemImage.SetImageDrawable(ContextCompat.GetDrawable(this.itemImage.Context, resource));
                    }
                    else
                    {
                        this.associator.associate(this.itemImage, item);
                    }
                }

            }
        }
    }
}
