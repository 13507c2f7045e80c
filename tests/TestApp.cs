/*
 * Gives the tests their shared setup and helpers. Setup runs the two setup steps. StartServer and
 * StartFixedServer each start a local HTTP server and point the app at it through the
 * STORE_SERVER_URL environment variable, so whichever was started last is the one the app uses.
 * RoundTrip writes an item through BinarySerializer and reads it back as T. WaitFor polls a
 * condition. Parallel test runs are turned off because the environment variable is shared by the
 * whole process.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using StoreServerStandIn;
using System.Threading;
using com.mivalin.ext.prilalix.core;
using Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Sets the app up as the flavor does, and helpers the tests share.
    /// </summary>
    public static class TestApp
    {
        public static void Setup()
        {
            new PrilalixCoreEarlySetup().Initialize();
            new PrilalixBaseSetup().Initialize();
        }

        /// <summary>
        /// Starts the store server stand-in on a copy of its data, changed by edit, and points the app at it.
        /// </summary>
        public static StoreServer StartServer(Action<JsonObject> edit = null)
        {
            // The default data is edited in memory and written to a temporary file, so the default
            // file itself is never changed.
            JsonObject data = JsonNode.Parse(File.ReadAllText(StoreServer.DefaultDataFile)).AsObject();
            edit?.Invoke(data);
            string file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToJsonString());
            StoreServer server = new StoreServer(file);
            Environment.SetEnvironmentVariable("STORE_SERVER_URL", server.Url);
            return server;
        }

        /// <summary>
        /// Answers every request with the same JSON, for responses the stand-in has no rule for.
        /// </summary>
        public static HttpListener StartFixedServer(string json)
        {
            // Binding to port 0 lets the system pick a free port; the probe is stopped so that
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    // The body sent back is the same whatever the request's path or method.
                    byte[] bytes = Encoding.UTF8.GetBytes(json);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
            Environment.SetEnvironmentVariable("STORE_SERVER_URL", url);
            return listener;
        }

        public static T RoundTrip<T>(ISerializable item) where T : IDeserializable<T>, new()
        {
            MemoryStream stream = new MemoryStream();
            new BinarySerializer(stream).WriteSerializable(item, 0);
            // The stream must be rewound so that the deserializer starts at the first byte
            // written.
            stream.Position = 0;
            return new BinaryDeserializer(stream).ReadDeserializable<T>();
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Checks every 10 ms for up to 10 seconds and fails the test with "timed out" after
            // that. A condition that is already true returns at once.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
            }
        }
    }
}
