/*
 * Marker interface with no members, so implementations need no code.
 */
namespace Shared
{
    public interface IItemBarcoderUtil
    {
    }
}
