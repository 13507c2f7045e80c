/*
 * Maps an image name to a full URL; the barcode-named storage resolver implements it.
 */
namespace Shared
{
    public interface IImageURLResolver
    {
        string GetImageURL(string imageName);
    }
}
