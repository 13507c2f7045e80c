/*
 * Why a barcode was entered; ORDER is the only reason.
 */
namespace Shared.MivaLin.Model
{
    public enum BarcodeEntryReason
    {
        ORDER
    }
}
