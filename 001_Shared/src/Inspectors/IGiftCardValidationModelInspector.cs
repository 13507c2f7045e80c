/*
 * Gift card barcode, activation code and offline flag, reset by Clear.
 */
namespace Shared
{
    public interface IGiftCardValidationModelInspector
    {
        string barcode { get; set; }
        string activationCode { get; set; }
        bool offlineItem { get; set; }
        void Clear();
    }
}
