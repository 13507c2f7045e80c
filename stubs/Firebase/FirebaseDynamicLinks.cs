// Stand-in for Firebase Dynamic Links (a Google service, not reachable here): resolves a dynamic link to its deep link.
using System.Threading.Tasks;
using Android.Content;

namespace Firebase.DynamicLinks
{
    public class FirebaseDynamicLinks
    {
        public static FirebaseDynamicLinks Instance { get; } = new FirebaseDynamicLinks();

        /// <summary>
        /// The deep link of a long dynamic link is its "link" query parameter; no link gives null data.
        /// </summary>
        public Task<PendingDynamicLinkData> GetDynamicLink(Intent intent)
        {
            string link = intent?.Data?.GetQueryParameter("link");
            return Task.FromResult(link == null ? null : new PendingDynamicLinkData(Android.Net.Uri.Parse(link)));
        }
    }
}
