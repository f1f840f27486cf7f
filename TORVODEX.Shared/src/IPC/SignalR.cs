/*
 * Wraps a single process-wide SignalR hub connection behind static members. InitializeHub tears
 * down any earlier connection, builds a new one for the given URL and optional bearer token,
 * subscribes one hub method that carries a string payload, and starts the connection. Incoming
 * payloads and connection lifecycle changes are re-raised as static events, so subscribers attach
 * to the class rather than to a connection instance. StartHubConnection, StopHubConnection and
 * SendSignalRMessageToServer all use the shared fields and expect InitializeHub to have created
 * them first.
 */
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Http;
using Microsoft.AspNet.SignalR.Client.Transports;
using System;
using System.Net;
using System.Threading.Tasks;

namespace TORVODEX.Shared.IPC
{
    public class SignalR
    {
        #region Properties
        /// <summary>
        /// All callers share these fields. Each InitializeHub replaces them, and DeinitializeHub
        /// sets them to null.
        /// </summary>
        private static IHubProxy _hubProxy;
        private static HubConnection _hubConnection;

        public delegate void ReceivedSignalRMessageEventHanlder(string data);
        public static event ReceivedSignalRMessageEventHanlder ReceivedSignalRMessage;

        public delegate void HubConnectionClosedEventHandler();
        public static event HubConnectionClosedEventHandler HubConnectionClosed;

        public delegate void HubConnectionReconnectingEventHandler();
        public static event HubConnectionReconnectingEventHandler HubConnectionReconnecting;

        public delegate void HubConnectionStateChangedEventHanlder(ConnectionState connectionState);
        public static event HubConnectionStateChangedEventHanlder HubConnectionStateChanged;

        public static bool IsHubInitialized
        {
            get
            {
                // Only the proxy is checked. If Start throws inside InitializeHub, the proxy has
                // already been assigned, so this stays true even though the connection never
                // reached Connected.
                return _hubProxy != null;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns false and logs the error instead of throwing. Calling this again stops the
        /// earlier static connection and replaces it.
        /// </summary>
        public static async Task<bool> InitializeHub(string hubName, string hubMethod, string url, string token = "")
        {
            bool connected = false;

            try
            {
                // This setting is process-wide and applies to every ServicePointManager-based HTTP
                // request in the process, not only to this hub.
                ServicePointManager.DefaultConnectionLimit = 20;
                // Unhooks and stops any previous connection first, so an old connection's events
                // cannot reach the static handlers alongside the new one.
                DeinitializeHub();
                _hubConnection = new HubConnection(url);

                if (!string.IsNullOrEmpty(token))
                {
                    _hubConnection.Headers.Add("Authorization", $"Bearer {token}");
                }

                _hubProxy = _hubConnection.CreateHubProxy(hubName);

                // The proxy and its handler are set up before Start. Only this one method name is
                // subscribed per initialization, and each string it receives is forwarded to
                // ReceivedSignalRMessage.
                _hubProxy.On<string>(hubMethod,
                    data =>
                    {
                        ReceivedSignalRMessageFromServer(data);
                    });

                _hubConnection.Closed += HubConnection_Closed;
                _hubConnection.Reconnecting += HubConnection_Reconnecting;
                _hubConnection.StateChanged += HubConnection_StateChanged;

                connected = await StartHubConnection();
            }
            catch (Exception ex)
            {
                Logger.Log(Enums.LoggerLevel.Error, "Error connecting to SignalR Hub!", ex);
            }

            return connected;
        }

        public static void DeinitializeHub()
        {
            try
            {
                if (_hubConnection != null)
                {
                    _hubConnection.Closed -= HubConnection_Closed;
                    _hubConnection.Reconnecting -= HubConnection_Reconnecting;
                    _hubConnection.StateChanged -= HubConnection_StateChanged;
                    // A zero timeout stops the connection without waiting for the server to
                    // acknowledge the disconnect.
                    _hubConnection.Stop(TimeSpan.FromMilliseconds(0));
                    _hubConnection = null;
                }

                _hubProxy = null;
            }
            catch (Exception ex)
            {
                Logger.Log(Enums.LoggerLevel.Error, "Error deinitializing SignalR Hub!", ex);
            }
        }

        /// <summary>
        /// Requires _hubConnection from InitializeHub. Exceptions from Start are not caught here;
        /// InitializeHub logs them and turns them into a false result.
        /// </summary>
        public static async Task<bool> StartHubConnection()
        {
            bool connected = false;
           
            var httpClient = new DefaultHttpClient();

            // AutoTransport tries WebSockets first and falls back to long polling. Both transports
            // share one HTTP client.
            await _hubConnection.Start(new AutoTransport(httpClient, new IClientTransport[] { new WebSocketTransport(httpClient), new LongPollingTransport(httpClient) }));

            // The result is true only if the state after Start is Connected.
            if (_hubConnection.State == ConnectionState.Connected)
            {
                connected = true;
            }

            return connected;
        }

        public static void StopHubConnection()
        {
            // Waits up to ten seconds for a graceful stop, and needs a connection to exist.
            _hubConnection.Stop(TimeSpan.FromSeconds(10));
        }

        private static void HubConnection_Reconnecting()
        {
            if (HubConnectionReconnecting != null)
            {
                HubConnectionReconnecting();
            }
        }

        private static void HubConnection_StateChanged(StateChange obj)
        {
            if (HubConnectionStateChanged != null)
            {
                HubConnectionStateChanged(obj.NewState);
            }
        }

        private static void HubConnection_Closed()
        {
            // The connection is stopped before HubConnectionClosed is raised, so subscribers see
            // it already stopped.
            StopHubConnection();

            if (HubConnectionClosed != null)
            {
                HubConnectionClosed();
            }
        }

        private static void ReceivedSignalRMessageFromServer(string data)
        {
            if (ReceivedSignalRMessage != null)
            {
                ReceivedSignalRMessage(data);
            }
        }

        public static void SendSignalRMessageToServer(string methodName, string message)
        {
            // The task returned by Invoke is not awaited. This returns without waiting for the
            // server, and the caller does not see the outcome of the invocation.
            _hubProxy.Invoke(methodName, message);
        }

        #endregion Methods
    }
}
