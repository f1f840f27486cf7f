// Stand-in for the Microsoft.AppCenter package (not served here): AppCenter.Start only notes on standard error which services were started.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Console.Error.WriteLine("AppCenter started: " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}
