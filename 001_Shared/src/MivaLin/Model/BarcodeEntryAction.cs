/*
 * How a barcode reached the order: scanned, or selected from a list.
 */
namespace Shared.MivaLin.Model
{
    public enum BarcodeEntryAction
    {
        SCANNED,
        SELECTED
    }
}
