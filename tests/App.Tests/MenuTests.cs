/*
 * Drives the app on the device through AppOnDevice, which starts a fresh web API replacement and
 * settings file for each test. Each test checks a screen reached from the scan screen or side
 * menu: bag exceptions, bag lookup, the bag list with its status filter and manual sorting, rush
 * bags, the breakdown, scan history, language, claim number and exit. Each test owns its
 * AppOnDevice in a using block, so the device, server and settings file are disposed even when an
 * assertion fails. The assertions match text in the device's screen dump, so they depend on the
 * data the replacement server serves.
 */
using System;
using System.Collections.Generic;
using TORVODEX.BaggageReconciliation.ViewModels;
using Xunit;

namespace App.Tests
{
    /// <summary>The screens reached from the scan screen and the side menu, on the device against the web API replacement.</summary>
    public class MenuTests
    {
        [Fact]
        public void BagExceptions_OnBoardPassengerWithBagNotLoaded_IsListed()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();

                // Opens the exception choices; the next tap lists on-board passengers whose bag is
                // not loaded, which is expected to include SMITH / JOHN.
                app.Do("tap btnBagTrackingExceptions");
                app.Do("tap btnPassengersOnBoardBagNotLoaded");

                Assert.Contains("screen: PassengerBagsActivity", app.Screen);
                Assert.Contains("SMITH / JOHN", app.Screen);
            }
        }

        [Fact]
        public void BagSearch_ByTagNumber_FindsItsPassenger()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnMenu");
                app.Do("tap btnBagLookup");

                // Tag 100101 is expected to match exactly one passenger group, shown as row 0.
                app.Do("type txtBagNo 100101");
                app.Do("tap btnFilters");

                Assert.Contains("groups: 1", app.Screen);
                Assert.Contains("[0] SMITH / JOHN", app.Screen);
            }
        }

        [Fact]
        public void Bags_FilteredByStatus_ListsOnlyThoseBags()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnMenu");
                app.Do("tap btnBags");

                app.Do("tap imgFilter");
                // 5: "Loaded" in the status list.
                app.Do("row cmbBagTrackingStatus 5");
                // Applies the chosen status; with Loaded the list is expected to hold just tags
                // 100701 and 100801.
                app.Do("tap pnlApplyFilters");

                Assert.Contains("screen: BagsActivity", app.Screen);
                Assert.Contains("rows: 2", app.Screen);
                Assert.Contains("100701", app.Screen);
                Assert.Contains("100801", app.Screen);
            }
        }

        [Fact]
        public void Bags_NotSortedBag_IsSortedManuallyOntoAPickedCart()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnMenu");
                app.Do("tap btnBags");
                app.Do("tap imgFilter");
                // 4: "Not Sorted" in the status list.
                app.Do("row cmbBagTrackingStatus 4");
                app.Do("tap pnlApplyFilters");

                // Tapping the bag's row opens the cart list; picking C02 sorts it. The bag then no
                // longer matches the Not Sorted filter and drops from the list.
                app.Row("grdBags", "100102");
                app.Row("listViewDetailsBagTrackingBagContainers", "C02");

                Assert.Contains("screen: BagsActivity", app.Screen);
                Assert.DoesNotContain("100102", app.Screen);
            }
        }

        [Fact]
        public void RushBags_AddedBag_IsSavedWithTheNextTagNumber()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnMenu");
                app.Do("tap btnRushBags");

                // Adding a bag is expected to pre-fill the next rush tag number, shown quoted as
                // 900002.
                app.Do("menu AddBag");
                Assert.Contains("\"900002\"", app.Screen);
                app.Do("type txtBagWeight 12.5");
                app.Do("type txtLastName DOE");
                app.Do("menu Done");
                // The rush bag screen closes without waiting for the save, so the list is pulled again.
                app.Do("refresh grdRushBagsSwipeRefresh");

                Assert.Contains("screen: RushBagsActivity", app.Screen);
                // A saved rush bag row reads tag, weight in kgs and last name.
                Assert.Contains("900002 | 12.5 kgs | DOE", app.Screen);
            }
        }

        [Fact]
        public void Breakdown_LoadTab_ShowsTheAircraftHolds()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnBreakdown");
                Assert.Contains("grdBaggageReconciliationBreakdowns", app.Screen);

                // Tab 1 is expected to show the Show Planned Load toggle and three hold rows.
                app.Do("row BreakdownTabLayout 1");

                Assert.Contains("txtShowPlannedLoad: TextView \"Show Planned Load\"", app.Screen);
                Assert.Contains("rows: 3", app.Screen);
            }
        }

        [Fact]
        public void ScanHistory_AfterAScan_ListsItAndSearchFiltersIt()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                // An unreadable tag is logged with no scan string before the accepted one.
                app.Do("scan C02");
                // Dismisses the failure notice raised by the unreadable scan so the next scan goes
                // to the scan screen.
                app.Do("tap btnDismissFailureNotification");
                app.ScanBag("100101");
                app.Do("tap btnMenu");

                app.Do("tap btnScanHistory");

                Assert.Contains("screen: ScanHistoryActivity", app.Screen);
                Assert.Contains("Successful scan | 100101", app.Screen);
                // Two rows: the failed scan and the accepted one.
                Assert.Contains("rows: 2", app.Screen);

                // The search matches on the scan string: 999 hides 100101, while 1001 keeps it.
                // The failed scan has no scan string, so only one row is left.
                app.Do("type searchViewScanHistory 999");
                Assert.DoesNotContain("100101", app.Screen);
                app.Do("type searchViewScanHistory 1001");
                Assert.Contains("Successful scan | 100101", app.Screen);
                Assert.Contains("rows: 1", app.Screen);
            }
        }

        [Fact]
        public void ScanHistory_OlderThanADay_IsClearedAtStart()
        {
            using (var app = new AppOnDevice())
            {
                // One entry is 25 hours old and one 23 hours old, on either side of the one-day
                // limit; only the older one is expected to be gone from the history screen.
                Storage.LocalScanHistory = new List<HistoricalScanEntry>
                {
                    new HistoricalScanEntry { ScanString = "OLDSCAN", Activity = "Successful scan", TimestampUTC = DateTime.UtcNow.AddHours(-25) },
                    new HistoricalScanEntry { ScanString = "NEWSCAN", Activity = "Successful scan", TimestampUTC = DateTime.UtcNow.AddHours(-23) },
                };

                app.StartSortation();
                app.Do("tap btnMenu");
                app.Do("tap btnScanHistory");

                Assert.Contains("NEWSCAN", app.Screen);
                Assert.DoesNotContain("OLDSCAN", app.Screen);
            }
        }

        [Fact]
        public void Language_French_TranslatesTheParametersScreen()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();

                app.Do("menu mnuLanguage");
                // Picks the fr-ca row; the parameters screen is expected to redraw with French
                // text.
                app.Row("grdLanguages", "fr-ca");

                Assert.Contains("screen: ParametersActivity", app.Screen);
                Assert.Contains("NUMÉRISEZ LE CODE DU CHARIOT ou CHANGEZ MANUELLEMENT", app.Screen);
            }
        }

        [Fact]
        public void ClaimNumber_ForDelivery_IsTakenFromTheTextDialog()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();
                app.PickFlightAndScanType("XA 202", "Delivered");

                app.Do("tap btnClaimNumberParameter");
                // Answers the claim-number dialog with CLM123, which the parameters screen then
                // shows in txtClaimNumber.
                app.Do("dialog 1 CLM123");

                Assert.Contains("txtClaimNumber: TextView \"CLM123\"", app.Screen);
            }
        }

        [Fact]
        public void Exit_AfterConfirming_ClosesTheApp()
        {
            using (var app = new AppOnDevice())
            {
                app.StartSortation();
                app.Do("tap btnMenu");

                app.Do("tap btnExitApplication");
                // Confirms the exit dialog; afterwards no screen is shown and no crash is
                // reported.
                app.Do("dialog 1");

                Assert.DoesNotContain("crash", app.Screen);
                Assert.Contains("screen: (none", app.Screen);
            }
        }
    }
}
