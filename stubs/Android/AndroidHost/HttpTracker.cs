// Part of the Android stand-in device: counts the app's HTTP requests in flight (through HttpClient's diagnostic
// events), so that a command's answer waits while the app is still talking to the server, as a person would; and
// fails them while the device's network is off.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace AndroidHost
{
    internal sealed class HttpTracker : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static HttpTracker _instance;
        static int _inFlight;
        IDisposable _allSubscription;

        public static int InFlight => Volatile.Read(ref _inFlight);

        public static void Install()
        {
            if (_instance != null)
            {
                return;
            }
            _instance = new HttpTracker();
            _instance._allSubscription = DiagnosticListener.AllListeners.Subscribe(_instance);
        }

        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
            {
                listener.Subscribe(this, (name, a, b) => true);
            }
        }

        public void OnNext(KeyValuePair<string, object> value)
        {
            if (value.Key == "System.Net.Http.HttpRequestOut.Start")
            {
                if (!DeviceState.NetworkOn)
                {
                    // No radio: the request fails before it leaves the phone.
                    throw new System.Net.Http.HttpRequestException("Network is unreachable", new System.Net.Sockets.SocketException(101));
                }
                Interlocked.Increment(ref _inFlight);
            }
            else if (value.Key == "System.Net.Http.HttpRequestOut.Stop")
            {
                Interlocked.Decrement(ref _inFlight);
            }
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }
    }
}
