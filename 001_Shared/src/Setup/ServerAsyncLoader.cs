/*
 * Fetches a URL's bytes with a GET and builds the server URL for a relative path. A non-success
 * status or an HttpRequestException yields null instead of an exception.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using MivaLin.ServiceAgent;

namespace Shared
{
    /// <summary>
    /// Loads a URL's bytes; a relative URL is taken from the server.
    /// </summary>
    public class ServerAsyncLoader : IAsyncLoader
    {
        private static readonly HttpClient httpClient = new HttpClient();

        public async Task<byte[]> LoadAsync(string url)
        {
            // A relative path such as img/a.png becomes Url() plus /img/a.png, while an absolute
            // URL is used as it is.
            string address = Uri.IsWellFormedUriString(url, UriKind.Absolute) ? url : ServerAddress.Url() + "/" + url;
            try
            {
                using (HttpResponseMessage response = await httpClient.GetAsync(address))
                {
                    return response.IsSuccessStatusCode ? await response.Content.ReadAsByteArrayAsync() : null;
                }
            }
            catch (HttpRequestException)
            {
                // A timeout raises TaskCanceledException, which this catch does not cover, so it
                // reaches the caller.
                return null;
            }
        }
    }
}
