/*
 * Checks the REST transport shared by BaseClient and the service clients by pointing it at a local
 * HttpListener and inspecting each request the listener receives. The constructor picks a free
 * port, starts the listener on it, and puts that URL in the environment variable and the login in
 * ContextHelper. Each test starts Answer before calling the client, so a reply is waiting when the
 * request arrives. The test awaits Answer afterwards to read the request back. xUnit builds a new
 * instance for each test, so the constructor and Dispose run around every test.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.InternalServiceClients.Helpers;
using TORVODEX.LorneLio.InternalServiceClients.REST;
using TORVODEX.Shared.Enums;
using Xunit;

// The base URL comes from a process-wide environment variable, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Clients.Tests
{
    /// <summary>
    /// The transport the app's jobs go through: base URL selection, Basic auth header and the
    /// response envelope, against a one-request HttpListener on 127.0.0.1.
    /// </summary>
    public class BaseClientTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string baseUrl;

        public BaseClientTests()
        {
            // Binding a TcpListener to port 0 makes the system choose a free port, and it is
            // stopped at once so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            baseUrl = $"http://127.0.0.1:{port}/rest/";
            // HttpListener prefixes must end with a slash; the /rest/ segment is what the request
            // paths are later checked against.
            listener.Prefixes.Add(baseUrl);
            listener.Start();

            Environment.SetEnvironmentVariable("LORNELIO_WEBAPI_URL", baseUrl);
            ContextHelper.ApplicationType = ApplicationType.Mobile;
            ContextHelper.DeploymentEnvironment = DeploymentEnvironment.Production;
            // These values and the database code below make up the Basic credential, which is sent
            // as the Base64 of "ann:pw:DB1".
            ContextHelper.Token = new Token { Username = "ann", Password = "pw" };
            ContextHelper.DatabaseCode = "DB1";
        }

        public void Dispose()
        {
            // Clearing the variable keeps later code from being sent to this listener after it is
            // closed.
            Environment.SetEnvironmentVariable("LORNELIO_WEBAPI_URL", null);
            listener.Close();
        }

        /// <summary>
        /// Answers the next request with the given status and body and hands back what was asked.
        /// </summary>
        private async Task<HttpListenerRequest> Answer(int statusCode, string body)
        {
            var context = await listener.GetContextAsync();
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            // Closing the response sends it; until then the client's call would not complete.
            context.Response.Close();
            return context.Request;
        }

        [Fact]
        public async Task Get_UsesEnvironmentUrl_SendsBasicAuthWithDatabase_AndUnwrapsPayload()
        {
            var server = Answer(200, "{\"Success\":true,\"Data\":\"0001234567\"}");

            string result = await BaseClient.GetDataAsync<string>("brs/GetNextBagTagNumber?carrierCode=XY");
            var request = await server;

            Assert.Equal("0001234567", result);
            Assert.Equal("/rest/brs/GetNextBagTagNumber", request.Url.AbsolutePath);
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("ann:pw:DB1")), request.Headers["Authorization"]);
        }

        [Fact]
        public async Task FailedEnvelope_ThrowsTheServerMessage()
        {
            var server = Answer(200, "{\"Success\":false,\"Error\":{\"Message\":\"Flight not found\"}}");

            // Even with HTTP 200, an envelope with Success false becomes a thrown Exception
            // carrying Error.Message, and ThrowsAsync<Exception> requires exactly that type, not a
            // subclass.
            var ex = await Assert.ThrowsAsync<Exception>(() => BaseClient.PostDataAsync<string>("brs/GetBags", new { BagNo = "123456" }));
            await server;

            Assert.Equal("Flight not found", ex.Message);
        }

        [Fact]
        public async Task Unauthorized_ThrowsTheApiErrorMessage()
        {
            // A 401 body has no envelope, only a Message, and that text still becomes the
            // exception's message.
            var server = Answer(401, "{\"Message\":\"Password expired\"}");

            var ex = await Assert.ThrowsAsync<Exception>(() => BaseClient.GetDataAsync<string>("brs/GetUser"));
            await server;

            Assert.Equal("Password expired", ex.Message);
        }

        [Fact]
        public async Task DeletePassengerMessageConfig_GoesToTheDeleteRoute()
        {
            var server = Answer(200, "{\"Success\":true,\"Data\":true}");

            Assert.True(await new DataServiceClient().DeleteIataMessagePassengerConfig(Guid.Empty));
            var request = await server;

            Assert.Equal("DELETE /rest/dataservice/deleteiatamessagepassengerconfig", request.HttpMethod + " " + request.Url.AbsolutePath);
        }

        [Fact]
        public void WithoutEnvironmentUrl_DatabaseCodeSelectsTheServer()
        {
            // With the variable cleared, the database code alone chooses the base URL, and "QA"
            // maps to the test server.
            Environment.SetEnvironmentVariable("LORNELIO_WEBAPI_URL", null);
            ContextHelper.DatabaseCode = "QA";

            Assert.Equal("https://api-test.webservice.example/rest/", UriHelper.GetLorneLioWebApiURL());
        }
    }
}
