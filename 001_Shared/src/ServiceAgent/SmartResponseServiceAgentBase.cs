using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Shared;
using Shared.MivaLin.Contracts.Converters;
using Shared.MivaLin.Contracts.Model;

namespace MivaLin.ServiceAgent
{
    /// <summary>
    /// Calls the server with JSON over HTTP. A failure to reach it is thrown as a network
    /// SmartException, an error code as a SmartException and a warning code, unless ReportWarning
    /// deals with it, as a SmartWarning; otherwise the response goes to OnSuccess.
    /// </summary>
    public abstract class SmartResponseServiceAgentBase<TResponse> : IServiceAgent where TResponse : SmartResponse
    {
        public const int NetworkErrorCode = 100;
        private static readonly HttpClient httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        protected static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter(), new LanguageJsonConverter() }
        };

        protected abstract string Path();

        /// <summary>
        /// The body of a POST; null sends a GET.
        /// </summary>
        protected virtual object RequestBody()
        {
            return null;
        }

        protected abstract void OnSuccess(TResponse response);

        public async Task ExecuteAsync()
        {
            TResponse response;
            try
            {
                object body = RequestBody();
                HttpRequestMessage request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, ServerAddress.Url() + "/" + Path());
                if (body != null)
                {
                    request.Content = new StringContent(JsonSerializer.Serialize(body, jsonOptions), Encoding.UTF8, "application/json");
                }
                using (HttpResponseMessage httpResponse = await httpClient.SendAsync(request))
                {
                    response = JsonSerializer.Deserialize<TResponse>(await httpResponse.Content.ReadAsStringAsync(), jsonOptions);
                }
            }
            catch (Exception exception) when (exception is HttpRequestException || exception is TaskCanceledException)
            {
                throw new SmartException(NetworkErrorCode, ExceptionLevel.Network);
            }

            if (response.errorCode != 0)
            {
                throw new SmartException(response.errorCode, ExceptionLevel.Error);
            }
            SmartWarning smartWarning = response.warningCode != 0 ? new SmartWarning(response.warningCode) : null;
            if (smartWarning != null && !ReportWarning(smartWarning, OnSuccess, response))
            {
                throw smartWarning;
            }
            OnSuccess(response);
        }

        /// <summary>
        /// Returns whether the warning was dealt with here, so the response goes on to the success
        /// callback; otherwise the warning goes to the action handler.
        /// </summary>
        protected virtual bool ReportWarning(SmartWarning smartWarning, Action<TResponse> successCallback, TResponse response)
        {
            return false;
        }
    }
}
