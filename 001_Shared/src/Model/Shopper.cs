/*
 * A shopper, known here only by its id string.
 */
namespace Shared
{
    public class Shopper
    {
        public string id { get; set; }
    }
}
