namespace Shared
{
    /// <summary>
    /// Item images are named by barcode in the flavor's images bucket.
    /// </summary>
    public class ImageUrlResolverByBarcodeGoogleStorage : IImageURLResolver
    {
        public string GetImageURL(string imageName)
        {
            return SmartResolver.GetInstance<IConfigurationFlag>().ImagesBucket() + imageName + ".png";
        }
    }
}
