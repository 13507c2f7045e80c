using System;
using Shared;

namespace MivaLin.ServiceAgent
{
    public static class ServerAddress
    {
        /// <summary>
        /// The STORE_SERVER_URL environment setting when set, else the flavor's server.
        /// </summary>
        public static string Url()
        {
            string url = Environment.GetEnvironmentVariable("STORE_SERVER_URL");
            return (string.IsNullOrEmpty(url) ? SmartResolver.GetInstance<IConfigurationFlag>().ServerIp() : url).TrimEnd('/');
        }
    }
}
