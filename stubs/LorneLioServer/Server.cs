// Stand-in for the LorneLio web API (not available here): starts and stops the replacement server
// on a loopback address, in-process (tests) or from the command line (Program).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace LorneLioServer
{
    public sealed class Server : IDisposable
    {
        private readonly WebApplication app;

        private Server(WebApplication app, Uri baseAddress)
        {
            this.app = app;
            BaseAddress = baseAddress;
        }

        /// <summary>The bound address, e.g. http://127.0.0.1:5080/ (the real port when started on port 0).</summary>
        public Uri BaseAddress { get; }

        /// <summary>The web API base URL the app uses (LORNELIO_WEBAPI_URL), e.g. http://127.0.0.1:5080/rest/.</summary>
        public string RestUrl { get { return BaseAddress.AbsoluteUri + "rest/"; } }

        /// <summary>
        /// Starts the server on url (e.g. "http://127.0.0.1:0" for a free port) with fresh state
        /// seeded from dataFile (default: data.json beside this assembly).
        /// </summary>
        public static Server Start(string url, string dataFile = null)
        {
            var store = new Store(dataFile ?? Path.Combine(AppContext.BaseDirectory, "data.json"));

            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions() { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);

            var app = builder.Build();
            Endpoints.Map(app, store);
            app.StartAsync().GetAwaiter().GetResult();

            string address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new Server(app, new Uri(address.TrimEnd('/') + "/"));
        }

        public Task WaitForShutdownAsync()
        {
            return app.WaitForShutdownAsync();
        }

        public void Stop()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            Stop();
            ((IDisposable)app).Dispose();
        }
    }
}
