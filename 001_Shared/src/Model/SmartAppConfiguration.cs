/*
 * App configuration root, holding the general configuration section.
 */
namespace Shared
{
    public class SmartAppConfiguration
    {
        public GeneralConfiguration generalConfiguration { get; set; }
    }
}
