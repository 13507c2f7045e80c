/*
 * Integer ids that the Android views use to find widgets and inflate layouts. MainView inflates
 * main_view and binds tvCartCounter; OnlineItemErrorsView inflates its own layout and finds the
 * recycler and the done button; the top bar finds backButton. The values must match the compiled
 * resources, because FindViewById returns null for an id that is absent from the inflated layout.
 */
namespace com.mivalin.android.core
{
    /// <summary>
    /// The ids of the resources in Resources/, as Xamarin's build would generate them.
    /// </summary>
    public partial class Resource
    {
        public partial class Id
        {
            /// <summary>
            /// Values count up by one within each nested class, so each id is distinct. A new
            /// constant must not reuse an existing value.
            /// </summary>
            public const int topNavBarView = 2131361793;
            public const int backButton = 2131361794;
            public const int separatorBack = 2131361795;
            public const int separatorMenu = 2131361796;
            public const int totalVatIncludedTextView = 2131361797;
            public const int totalVatExcludedTextView = 2131361798;
            public const int totalDiscountTextView = 2131361799;
            public const int checkoutLayout = 2131361800;
            public const int checkoutButton = 2131361801;
            public const int tvCartCounter = 2131361802;
            public const int giftCardTitleTextView = 2131361803;
            public const int giftCardInstructionsTextView = 2131361804;
            public const int giftCardScanArea = 2131361805;
            public const int giftCardCancelBtn = 2131361806;
            public const int titleTextView = 2131361807;
            public const int instructionsTextView = 2131361808;
            public const int itemImage = 2131361809;
            public const int detailsTextView = 2131361810;
            public const int errorTextView = 2131361811;
            public const int actionButton = 2131361812;
            public const int onlineItemErrorsRecyclerView = 2131361813;
            public const int doneButton = 2131361814;
        }

        public partial class Layout
        {
            /// <summary>
            /// Layout ids lie in a different range from the view ids, so the same number never
            /// names both a layout and a view.
            /// </summary>
            public const int top_nav_bar = 2131492865;
            public const int main_view = 2131492866;
            public const int gift_card_validation_view = 2131492867;
            public const int online_item_errors_view = 2131492868;
            public const int header_online_item_errors = 2131492869;
            public const int row_online_item_errors_scanning = 2131492870;
        }

        public partial class Drawable
        {
            public const int offlineGiftCardIcon = 2131165457;
            public const int offlineScanningErrorIcon = 2131165461;
        }
    }
}
