/*
 * Host reachability check; calling it without an argument checks the default URL.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface INetwork
    {
        bool IsHostAvailable(string url = "http://www.google.com");
    }
}
