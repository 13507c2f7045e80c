// Stand-in for Firebase Dynamic Links (a Google service, not reachable here): resolves a dynamic link to its deep link.
namespace Firebase.DynamicLinks
{
    public class PendingDynamicLinkData
    {
        public Android.Net.Uri Link { get; }

        public PendingDynamicLinkData(Android.Net.Uri link)
        {
            Link = link;
        }
    }
}
