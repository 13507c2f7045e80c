/*
 * A SmartException whose level is fixed to Warning; only the code varies.
 */
namespace Shared
{
    public class SmartWarning : SmartException
    {
        public SmartWarning(int code) : base(code, ExceptionLevel.Warning)
        {
        }
    }
}
