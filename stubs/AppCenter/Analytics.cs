// Stand-in for the Microsoft.AppCenter.Analytics package (not served here): the service type named in AppCenter.Start.
namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}
