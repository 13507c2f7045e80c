/*
 * Pairs an optional order score with the key for its title.
 */
namespace Shared
{
    public class OrderScore
    {
        public int? score { get; set; }
        public string orderScoreTitleKey { get; set; }
    }
}
