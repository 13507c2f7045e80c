namespace Shared
{
    /// <summary>
    /// What an item image lookup needs of an item.
    /// </summary>
    public interface IProductParamsProvider
    {
        string getId();
        string getBarcode();
        string getScannedBarcode();
    }
}
