using System.Threading.Tasks;

namespace Shared
{
    public interface IAsyncLoader
    {
        /// <summary>
        /// The bytes at the URL, or null when there are none.
        /// </summary>
        Task<byte[]> LoadAsync(string url);
    }
}
