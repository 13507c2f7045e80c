using Android.Graphics;
using Android.Widget;
using Shared;

namespace com.mivalin.android.core.sdk
{
    /// <summary>
    /// Loads an item's image, named by its barcode, into an image view.
    /// </summary>
    public class ImageViewItemAssociator
    {
        public async void associate(ImageView imageView, IProductParamsProvider item)
        {
            string url = SmartResolver.GetInstance<IImageURLResolver>().GetImageURL(item.getBarcode());
            byte[] image = await SmartResolver.GetInstance<IAsyncLoader>().LoadAsync(url);
            if (image != null)
            {
                imageView.SetImageBitmap(BitmapFactory.DecodeByteArray(image, 0, image.Length));
            }
        }
    }
}
