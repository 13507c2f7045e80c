// Stand-in for Xamarin.Android's Android.Runtime.ResourceIdManager (Xamarin.Android can't be had here).
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On a device this adjusts the generated ids of library resources; the stand-in's ids are final.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
