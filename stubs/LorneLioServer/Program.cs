// Stand-in for the LorneLio web API (not available here): command-line entry.
// dotnet run --project stubs/LorneLioServer -- --urls http://127.0.0.1:5080
using System;

namespace LorneLioServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length)
                    url = args[i + 1];
                else if (args[i].StartsWith("--urls="))
                    url = args[i].Substring("--urls=".Length);
            }

            using (var server = Server.Start(url))
            {
                Console.WriteLine("LorneLio web API stand-in listening; LORNELIO_WEBAPI_URL=" + server.RestUrl + " (Ctrl+C to stop)");
                server.WaitForShutdownAsync().GetAwaiter().GetResult();
            }
        }
    }
}
