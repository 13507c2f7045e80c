namespace Shared
{
    /// <summary>
    /// The cart types cached from the app configuration; null until they are built again.
    /// </summary>
    public class CartTypesConfiguration : ICartTypesConfiguration
    {
        public string[] SupportedCartTypes { get; set; }
    }
}
