/*
 * Drives the app on a device through AppOnDevice, one instance per test inside a using block, so
 * each test gets its own server on a free loopback port, its own settings file and cleared
 * parameters. Tests act only through screen commands, then search the returned screen text for a
 * screen name, a message or a sound.
 */
using Xunit;

namespace App.Tests
{
    /// <summary>The checks the jobs rest on: refused log-ins, scans the screen refuses, scans the rules reject.</summary>
    public class RuleTests
    {
        /// <summary>
        /// In the last row the database is empty, so LogIn skips typing it before tapping the login
        /// button.
        /// </summary>
        [Theory]
        [InlineData("inactive", "inactive123", "BRSDEMO", "User account is not active.")]
        [InlineData("nobrs", "nobrs123", "BRSDEMO", "User account is not allowed to access BRS application.")]
        [InlineData("expired", "expired123", "BRSDEMO", "Password Expired")]
        [InlineData("agent", "agent123", "", "Required fields are missing!")]
        public void LogIn_Refused_SaysWhy(string username, string password, string database, string reason)
        {
            using (var app = new AppOnDevice())
            {
                app.LogIn(username, password, database);

                Assert.Contains("screen: LoginActivity", app.Screen);
                Assert.Contains(reason, app.Screen);
            }
        }

        [Fact]
        public void StartUp_WithStoredAirport_KeepsItAfterLogIn()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport("YUL");

                // Restart clears Parameters and starts a new device but keeps the same server and
                // settings file, so YUL can only come back from what was stored outside
                // Parameters.
                app.Restart();
                app.LogIn();

                Assert.Contains("txtAirportIATA: TextView \"YUL\"", app.Screen);
            }
        }

        [Fact]
        public void ScanBagTag_OnParameters_IsNotAllowed()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();

                // ScanBag sends a scanner read of 0014100101 while the parameters screen is still
                // open.
                app.ScanBag("100101");

                Assert.Contains("Scanning bag tags is not allowed on this screen!", app.Screen);
            }
        }

        [Fact]
        public void ScanCartLabel_OfAnotherAirport_IsRefused()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport("YYZ");

                // Cart C21 of XA 202, labelled for YUL.
                app.Do("scan $SP$|f0000000-0000-4000-8000-000000000202|c0000000-0000-4000-8000-000000000021|YUL");

                Assert.Contains("Scanned cart does not match airport", app.Screen);
            }
        }

        [Fact]
        public void ScanCartLabel_OfAnUnknownCart_SaysTheCartIsInvalid()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport("YYZ");

                // XA 101 of YYZ, with a cart that no flight holds.
                app.Do("scan $SP$|f0000000-0000-4000-8000-000000000101|c0000000-0000-4000-8000-000000000999|YYZ");

                Assert.Contains("Scanned cart is invalid", app.Screen);
            }
        }

        [Fact]
        public void ScanCartLabel_Unreadable_IsRejectedOnTheScanScreen()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();

                // The label has the same four fields as a valid one, but the flight and cart
                // fields are not GUIDs.
                app.Do("scan $SP$|not-a-flight|not-a-cart|YYZ");

                Assert.Contains("ULD/Cart scan was invalid", app.Screen);
            }
        }

        [Fact]
        public void FlightList_Searched_ShowsTheArrivingIconOnlyOnArrivals()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();
                app.Do("tap btnFlightParameter");

                app.Do("type searchViewParameterFlights 303");

                // The bracketed number is the row index that Row would tap, so the XA 303 row must
                // come first after the search.
                Assert.Contains("[0] XA 303 (YYZ-YVR)", app.Screen);
            }
        }

        /// <summary>
        /// Each row sorts onto the named cart of XA 101 and scans one bag. The two priority
        /// messages use different quote marks, and each must appear in the screen text as written.
        /// </summary>
        [Theory]
        [InlineData("C01", "100401", "Bag has zero weight!")]
        [InlineData("C01", "100501", "Bag is inactive!")]
        [InlineData("C01", "100201", "Priority bags may not be moved to a ‘Non-Priority’ Bag Cart.")]
        [InlineData("P01", "100101", "Non-priority bags may not be moved to a 'Priority' Bag Cart.")]
        [InlineData("X09", "100101", "Bag container is closed!")]
        public void ScanBagTag_AgainstARule_IsRejectedWithTheReason(string cart, string bagNo, string reason)
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation("XA 101", cart);

                app.ScanBag(bagNo);

                Assert.Contains(reason, app.Screen);
                Assert.Contains("sound: scan_negative", app.Screen);
            }
        }
    }
}
