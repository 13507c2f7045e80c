using System;
using System.IO;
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

        public static T RoundTrip<T>(ISerializable item) where T : IDeserializable<T>, new()
        {
            MemoryStream stream = new MemoryStream();
            new BinarySerializer(stream).WriteSerializable(item, 0);
            stream.Position = 0;
            return new BinaryDeserializer(stream).ReadDeserializable<T>();
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
            }
        }
    }
}
