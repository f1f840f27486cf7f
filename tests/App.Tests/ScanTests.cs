/*
 * Drives the handheld app through an AppOnDevice harness, one per test, and checks the screen text
 * after each step. Each test first reaches a working state through a helper such as
 * StartSortation, StartLoading or LogInAtAirport. It then acts through ScanBag or Do commands
 * (tap, type, scan, dialog, battery, refresh) and asserts on substrings of Screen. The assertions
 * match exact label, button, toast and sound lines, so any change to displayed wording breaks
 * them. The using blocks dispose the harness even when an assertion throws.
 */
using Xunit;

namespace App.Tests
{
    /// <summary>Picking the scan parameters and scanning bag tags, on the device against the web API replacement.</summary>
    public class ScanTests
    {
        /// <summary>
        /// The cart passed to StartSortation shows up in brackets in the scan type label, so C01
        /// here must appear as SORTING [C01].
        /// </summary>
        [Fact]
        public void Parameters_PickAirportFlightScanTypeAndCart_StartsSortingOntoTheCart()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation("XA 101", "C01");

                Assert.Contains("screen: ScanActivity", app.Screen);
                Assert.Contains("txtScanType: TextView \"SORTING [C01]\"", app.Screen);
                Assert.Contains("txtFlightNumber: TextView \"XA 101\"", app.Screen);
            }
        }

        [Fact]
        public void Parameters_SearchAfterTheAirportsFailedToLoad_KeepsTheScreen()
        {
            using (var app = new AppOnDevice())
            {
                app.LogIn();
                // The server is stopped before the dialog shown after log in is answered, so the
                // airport list load that follows fails, as the next assertion checks.
                app.StopServer();
                app.Do("dialog 1");
                Assert.Contains("Error getting airport list!", app.Screen);
                // The second dialog 1 closes the error message so the search box can be reached.
                app.Do("dialog 1");

                // Searching with no airport list loaded must leave the app on
                // ParameterAirportsActivity.
                app.Do("type searchViewParameterAirports YY");

                Assert.Contains("screen: ParameterAirportsActivity", app.Screen);
            }
        }

        [Fact]
        public void ScanBagTag_OfTheFlight_IsAccepted()
        {
            using (var app = new AppOnDevice())
            {
                // With no arguments, StartSortation ends on cart C01, as the accepted message
                // below shows.
                app.StartSortation();

                // Tag 100101 belongs to the flight, so the screen shows the sort result, the
                // passenger line with its sequence number and the positive scan sound.
                app.ScanBag("100101");

                Assert.Contains("Bag 100101 sorted on cart C01", app.Screen);
                Assert.Contains("SMITH / JOHN (Seq No: 12)", app.Screen);
                Assert.Contains("sound: scan_positive", app.Screen);
            }
        }

        [Fact]
        public void ScanBagTag_NotOnTheFlight_IsRejected()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();

                // Tag 999999 is not on the flight, so the scan is rejected and the negative sound
                // plays.
                app.ScanBag("999999");

                Assert.Contains("Bag not found on flight!", app.Screen);
                Assert.Contains("sound: scan_negative", app.Screen);
            }
        }

        [Fact]
        public void RejectedScan_BagAlreadyOnThisCart_RemoveTakesItOff()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.ScanBag("100101");
                // The second scan of the same tag is rejected because the bag is already on this
                // cart, and removal from C01 is offered instead.
                app.ScanBag("100101");
                Assert.Contains("btnMoveBag: Button \"Remove Bag from Cart C01\"", app.Screen);

                app.Do("tap btnMoveBag");

                Assert.Contains("Bag 100101 removed from cart", app.Screen);
            }
        }

        [Fact]
        public void RejectedScan_BagSortedOnAnotherCart_MoveSortsItHere()
        {
            using (var app = new AppOnDevice())
            {
                // Sorting onto C02 makes a bag already on C01 a rejected scan that offers a move
                // rather than a removal.
                app.StartSortation("XA 101", "C02");
                // 100701 is already sorted on C01.
                app.ScanBag("100701");
                Assert.Contains("btnMoveBag: Button", app.Screen);

                app.Do("tap btnMoveBag");

                Assert.Contains("Bag 100701 sorted on cart C02", app.Screen);
            }
        }

        [Fact]
        public void RejectedScan_BagAlreadyLoaded_OffloadTakesItOffTheAircraft()
        {
            using (var app = new AppOnDevice())
            {
                // StartLoading scans into hold 1, which the loading test below shows as LOADING
                // [1].
                app.StartLoading();
                // 100701 is already loaded into hold 1.
                app.ScanBag("100701");
                Assert.Contains("btnOffloadBag: Button", app.Screen);

                app.Do("tap btnOffloadBag");

                Assert.Contains("Bag 100701 has been offloaded", app.Screen);
            }
        }

        [Fact]
        public void ScanCartLabel_OnParameters_SwitchesFlightAndCart()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();

                // A cart label scan is one pipe-separated string: the $SP$ prefix, the flight and
                // cart values from AppOnDevice constants, then an airport code. On the parameters
                // screen it fills in the flight and the cart, and the app stays on
                // ParametersActivity with btnSetParameters still shown.
                app.Do($"scan $SP$|{AppOnDevice.Flight101}|{AppOnDevice.CartC01}|YYZ");

                Assert.Contains("screen: ParametersActivity", app.Screen);
                Assert.Contains("txtFlightNumber: TextView \"XA 101\"", app.Screen);
                Assert.Contains("C01", app.Screen);
                Assert.Contains("btnSetParameters", app.Screen);
            }
        }

        [Fact]
        public void ScanScreen_LockBar_UnlocksOnTwoQuickTaps()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.ScanBag("100101");
                Assert.Contains("pnlLockbar", app.Screen);

                // A single tap on the lock bar only shows the hint toast; the second tap is issued
                // right after it and unlocks the screen.
                app.Do("tap pnlLockbar");
                Assert.Contains("toast: \"Press padlock twice quickly to unlock.\"", app.Screen);
                app.Do("tap pnlLockbar");

                Assert.DoesNotContain("pnlLockbar", app.Screen);
            }
        }

        [Fact]
        public void ScanScreen_Reconciliation_RefreshesAndShowsBattery()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.ScanBag("100101");

                // The battery is set to 10% while charging, and a pull-to-refresh then updates
                // both the power fields and the sorted counter.
                app.Do("battery 10 charging");
                app.Do("refresh swipeRefreshLayout");

                Assert.Contains("txtBagTrackings: TextView \"Sorted 3 / 7\"", app.Screen);
                Assert.Contains("txtPowerStatus: TextView \"PWR\"", app.Screen);
                Assert.Contains("txtBatteryPercent: TextView \"10%\"", app.Screen);
            }
        }
        [Fact]
        public void ScanBagTag_Loading_IsAccepted()
        {
            using (var app = new AppOnDevice())
            {
                // Loading uses hold 1, which shows in the scan type label after the accepted scan.
                app.StartLoading();

                app.ScanBag("100101");

                Assert.Contains("txtScanType: TextView \"LOADING [1]\"", app.Screen);
                Assert.Contains("sound: scan_positive", app.Screen);
            }
        }

        /// <summary>
        /// Each row gives the scan type to pick, a bag of arriving flight XA 202 and the label then
        /// shown; Unloading is shown in upper case, while Delivered keeps its case.
        /// </summary>
        [Theory]
        [InlineData("Unloading", "200101", "UNLOADING")]
        [InlineData("Delivered", "200201", "Delivered")]
        public void ScanBagTag_OfAnArrivingFlight_IsAccepted(string scanType, string bagNo, string shownScanType)
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();
                // Unlike StartSortation, the flight and scan type are picked explicitly and then
                // confirmed with btnSetParameters.
                app.PickFlightAndScanType("XA 202", scanType);
                app.Do("tap btnSetParameters");

                app.ScanBag(bagNo);

                Assert.Contains($"txtScanType: TextView \"{shownScanType}\"", app.Screen);
                Assert.Contains("sound: scan_positive", app.Screen);
            }
        }
    }
}
