using Android.Content;
using Firebase.DynamicLinks;
using Shared.MivaLin.Views;

namespace com.mivalin.android.core
{
    /// <summary>
    /// Resolves a dynamic link through Firebase to its deep link and takes the customer id from it.
    /// </summary>
    public class FirebaseDynamicLinkResolver : DynamicLinkResolver
    {
        protected override async void getDynamicLink(Intent intent)
        {
            PendingDynamicLinkData data = await FirebaseDynamicLinks.Instance.GetDynamicLink(intent);
            string customerId = new DeepLinkUrlParser().ParseCustomerId(data?.Link?.Query);
            if (!string.IsNullOrEmpty(customerId))
            {
                updateUUID(customerId);
            }
        }
    }
}
