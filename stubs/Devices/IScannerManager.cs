// Stand-in for the maker's scanner device library (com.mivalin.devices.api): the members the project calls.
namespace com.mivalin.devices.api
{
    public interface IScannerManager
    {
        void Resume();
    }
}
