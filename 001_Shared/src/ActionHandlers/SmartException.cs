using System;

namespace Shared
{
    /// <summary>
    /// An error or warning code from the server, or a failure to reach it.
    /// </summary>
    public class SmartException : Exception
    {
        public int code { get; }
        public ExceptionLevel level { get; }

        public SmartException(int code, ExceptionLevel level) : base($"{level} {code}")
        {
            this.code = code;
            this.level = level;
        }
    }
}
