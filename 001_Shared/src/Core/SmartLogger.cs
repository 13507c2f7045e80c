/*
 * Writes tagged log lines to standard error as "[tag] message".
 */
using System;

namespace Shared
{
    public static class SmartLogger
    {
        public static void log(string tag, string message)
        {
            Console.Error.WriteLine($"[{tag}] {message}");
        }
    }
}
