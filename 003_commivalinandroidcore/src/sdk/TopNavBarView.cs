/*
 * A RelativeLayout holding the screen's menu entries and the order's totals. Setting a total
 * stores it and, when the matching SmartCurrencyTextView is among its children, shows it through
 * SetAmount. The two prices arrive as strings and are parsed, while the discount is already a
 * number. It also tells whether the menu and back separators should show.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Shared.MivaLin.Menu;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// The top bar: back button, menu, the order's totals and the cart counter.
    /// </summary>
    public class TopNavBarView : RelativeLayout
    {
        private string totalVatIncludedPrice;
        private string totalVatExcludedPrice;
        private double totalDiscount;

        public List<MenuComponent> menuComponents { get; set; }

        public TopNavBarView(Context context) : base(context)
        {
        }

        /// <summary>
        /// The menu separator shows only when the screen has menu entries.
        /// </summary>
        public ViewStates GetMenuSeparatorViewStates()
        {
            // A null list hides the separator just as an empty one does.
            return menuComponents != null && menuComponents.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public ViewStates GetBackSeparatorViewStates()
        {
            // Follows the back button's visibility, and gives Gone when the layout has no back
            // button.
            return FindViewById<View>(Resource.Id.backButton)?.Visibility ?? ViewStates.Gone;
        }

        public SmartCurrencyTextView getTotalVatIncludedTextView()
        {
            return FindViewById<SmartCurrencyTextView>(Resource.Id.totalVatIncludedTextView);
        }

        public SmartCurrencyTextView getTotalVatExcludedTextView()
        {
            return FindViewById<SmartCurrencyTextView>(Resource.Id.totalVatExcludedTextView);
        }

        public SmartCurrencyTextView getTotalDiscountTextView()
        {
            return FindViewById<SmartCurrencyTextView>(Resource.Id.totalDiscountTextView);
        }

        public string TotalVatIncludedPrice
        {
            get => totalVatIncludedPrice;
            set
            {
                totalVatIncludedPrice = value;
                // The ?. skips the argument when the view is missing, so a bad string throws only
                // when the view exists, after the field is already set. double.Parse reads the
                // current culture: "12.50" can misread where the comma is the decimal mark.
                getTotalVatIncludedTextView()?.SetAmount(double.Parse(value));
            }
        }

        public string TotalVatExcludedPrice
        {
            get => totalVatExcludedPrice;
            set
            {
                totalVatExcludedPrice = value;
                // Same parsing rules and failure order as the VAT-included price.
                getTotalVatExcludedTextView()?.SetAmount(double.Parse(value));
            }
        }

        public double TotalDiscount
        {
            get => totalDiscount;
            set
            {
                totalDiscount = value;
                // No parsing, so no culture issue; the number is formatted by SetAmount.
                getTotalDiscountTextView()?.SetAmount(value);
            }
        }
    }
}
