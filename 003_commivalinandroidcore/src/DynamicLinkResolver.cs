/*
 * Routes an incoming Android intent: it is logged, ignored when it has no data URI, checked for a
 * customer id in the URI query, and otherwise handed to the subclass's getDynamicLink. A found id
 * is written to the customer card data model inspector obtained from SmartResolver, and whether
 * that write succeeds decides if the subclass is skipped.
 */
using System.Text;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Shared;
using Shared.MivaLin.Views;

namespace com.mivalin.android.core
{
    public abstract class DynamicLinkResolver : IDynamicLinkResolver
    {
        public void parseDynamicLink(Intent intent)
        {
            SmartLogger.log(this.GetType().Name, $"DynamicLink - start {intent.ToString()} {DynamicLinkResolver.bundleToString(intent.Extras)}");

            if (intent.Data == null)
            {
                return;
            }

            // A false result here, from an empty id or a failed store, sends the intent on to the
            // subclass.
            var hasBeenParsed = parseDeepLink(intent);
            if (hasBeenParsed)
            {
                return;
            }

            this.getDynamicLink(intent);
        }

        /// <summary>
        /// Formats a bundle for logging as comma-separated key=value pairs, e.g. keys a=1 and b=x
        /// give "Bundle[a=1, b=x]"; a null bundle gives "Bundle[null]".
        /// </summary>
        public static string bundleToString(Bundle bundle)
        {
            var bundleDescription = new StringBuilder("Bundle[");

            if (bundle == null)
            {
                bundleDescription.Append("null");
            }
            else
            {
                var first = true;
                foreach (string key in bundle.KeySet())
                {
                    if (!first)
                    {
                        bundleDescription.Append(", ");
                    }

                    var value = bundle.Get(key);
                    bundleDescription.Append(key).Append($"={value}");
                    first = false;
                }
            }
            bundleDescription.Append("]");
            return bundleDescription.ToString();
        }

        private bool parseDeepLink(Intent intent)
        {
            DeepLinkUrlParser parser = new DeepLinkUrlParser();
            var uuid = parser.ParseCustomerId(intent?.Data?.Query);

            if (string.IsNullOrEmpty(uuid))
            {
                return false;
            }

            return this.updateUUID(uuid);
        }

        protected bool updateUUID(string customerId)
        {
            var dataModelInspector = SmartResolver.GetInstance<ICustomerCardDataModelInspector>();
            // Returning false when no inspector is registered lets parseDynamicLink fall through
            // to getDynamicLink.
            if (dataModelInspector == null)
            {
                return false;
            }

            dataModelInspector.uuid = customerId;

            return true;
        }

        /// <summary>
        /// parseDynamicLink calls this only when the query yields no customer id or the id couldn't
        /// be stored.
        /// </summary>
        protected abstract void getDynamicLink(Intent intent);
    }
}
