using System;
using System.IO;
using System.Text.RegularExpressions;
using AndroidHost;
using BaggageReconciliation.Droid.Activities;
using LorneLioServer;
using TORVODEX.BaggageReconciliation.ViewModels;
using Xunit;

// One device per process: the job tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
    /// <summary>
    /// The app started on the device against a fresh web API replacement on a loopback port, driven
    /// with the device's commands as a person would.
    /// </summary>
    public sealed class AppOnDevice : IDisposable
    {
        public const string Flight101 = "f0000000-0000-4000-8000-000000000101";
        public const string CartC01 = "c0000000-0000-4000-8000-000000000001";

        private readonly Server _server;
        private readonly string _settingsFile;
        private Device _device;

        /// <summary>The device's answer to the last command.</summary>
        public string Screen { get; private set; }

        public AppOnDevice()
        {
            // The app's statics outlive a device in this process; a phone would start with them empty.
            Parameters.ClearParameters();
            Session.BagReconciliation = null;
            Session.Passengers = null;
            _settingsFile = Path.Combine(Path.GetTempPath(), "brs-app-tests-" + Guid.NewGuid().ToString("N") + ".json");
            Environment.SetEnvironmentVariable("BRS_SETTINGS_FILE", _settingsFile);

            _server = Server.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("LORNELIO_WEBAPI_URL", _server.RestUrl);

            _device = Device.Start(typeof(SplashActivity).Assembly);
            Screen = _device.Execute("show");
        }

        public string Do(string command)
        {
            Screen = _device.Execute(command);
            return Screen;
        }

        /// <summary>Taps the first row of the list that shows the text.</summary>
        public string Row(string listId, string text)
        {
            Assert.True(Screen.Contains(listId + ":"), $"no list {listId}:\n{Screen}");
            string list = Screen.Substring(Screen.IndexOf(listId + ":", StringComparison.Ordinal));
            Match row = Regex.Match(list, @"\[(\d+(?:\.\d+)?)\][^\n]*" + Regex.Escape(text));
            Assert.True(row.Success, $"no row '{text}' in {listId}:\n{Screen}");
            return Do($"row {listId} {row.Groups[1].Value}");
        }

        public void LogIn(string username = "agent", string password = "agent123", string database = "BRSDEMO")
        {
            Do("type txtUsername " + username);
            Do("type txtPassword " + password);
            if (!string.IsNullOrEmpty(database))
            {
                Do("type txtDatabase " + database);
            }
            Do("tap btnLogin");
        }

        /// <summary>Closes the app and starts it again, as after switching the phone off and on.</summary>
        public void Restart()
        {
            _device.Quit();
            Parameters.ClearParameters();
            _device = Device.Start(typeof(SplashActivity).Assembly);
            Screen = _device.Execute("show");
        }

        /// <summary>Takes the web API replacement down, as when the phone loses the server.</summary>
        public void StopServer()
        {
            _server.Stop();
        }

        /// <summary>Logs in and picks the airport offered on the first parameters screen.</summary>
        public void LogInAtAirport(string iata = "YYZ")
        {
            LogIn();
            Do("dialog 1");
            Row("listViewParameterAirports", iata);
        }

        public void PickFlightAndScanType(string flight, string scanType)
        {
            Do("tap btnFlightParameter");
            Row("listViewParameterFlights", flight);
            Do("tap btnScanTypeParameter");
            Row("grdScanTypes", scanType);
        }

        /// <summary>Opens the scan screen sorting onto a cart of the flight.</summary>
        public void StartSortation(string flight = "XA 101", string cart = "C01")
        {
            LogInAtAirport();
            PickFlightAndScanType(flight, "Sortation");
            Do("tap btnBagCartParameter");
            Row("listViewDetailsBagTrackingBagContainers", cart);
            Do("tap btnSetParameters");
        }

        /// <summary>Opens the scan screen loading into the flight's first aircraft hold.</summary>
        public void StartLoading(string flight = "XA 101")
        {
            LogInAtAirport();
            PickFlightAndScanType(flight, "Loading");
            Do("tap btnAircraftCompartmentParameter");
            Do("row listViewParameterAircraftLoads 0");
            Do("tap btnSetParameters");
        }

        /// <summary>A hardware scanner read of a bag tag: 4 characters of prefix, then the bag number.</summary>
        public string ScanBag(string bagNo)
        {
            return Do("scan 0014" + bagNo);
        }

        public void Dispose()
        {
            _device.Quit();
            _server.Dispose();
            File.Delete(_settingsFile);
        }
    }
}
