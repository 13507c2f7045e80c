/*
 * Empty implementation of a member-less interface.
 */
namespace Shared
{
    public class DefaultItemBarcoderUtil : IItemBarcoderUtil
    {
    }
}
