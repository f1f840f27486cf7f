using TORVODEX.Shared.Extensions;

using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// Temporary Business Object For Handling Data Loaded From Dashboard Database
    /// </summary>
    [Serializable]
    public class DashboardData
    {
        /// <summary>
        /// Flights Information
        /// </summary>
        public Flights Flights;

        /// <summary>
        /// Total Yesterday Flights Information
        /// </summary>
        public int TotalYesterdayFlights { get; set; }
        /// <summary>
        /// Total Yesterday Delayed Flights Information
        /// </summary>
        public int TotalYesterdayDelayedFlights { get; set; }
        /// <summary>
        /// Total Today Flights Information
        /// </summary>
        public int TotalTodayFlights { get; set; }
        /// <summary>
        /// Total Today Delayed Flights Information
        /// </summary>
        public int TotalTodayDelayedFlights { get; set; }
        /// <summary>
        /// Total Tomorrow Flights Information
        /// </summary>
        public int TotalTomorrowFlights { get; set; }
        /// <summary>
        /// Total First Tomorrow Flight ID
        /// </summary>
        public Guid TotalFirstTomorrowFlightID { get; set; } = Guid.Empty;
        /// <summary>
        /// Total First Tomorrow Flight Departure Time In UTC
        /// </summary>
        public DateTime? TotalFirstTomorrowFlightDepartureTimeUTC { get; set; }
        /// <summary>
        /// Total First Tomorrow Flight
        /// </summary>
        public Flight TotalFirstTomorrowFlight { get; set; }
        /// <summary>
        /// Total Yesterday Passengers Information
        /// </summary>
        public int TotalYesterdayPassengers { get; set; }
        /// <summary>
        /// Total Today Passengers Information
        /// </summary>
        public int TotalTodayPassengers { get; set; }
        /// <summary>
        /// Total Today Checked In Passengers Information
        /// </summary>
        public int TotalTodayCheckedInPassengers { get; set; }
        /// <summary>
        /// Total Last Month Passengers Information
        /// </summary>
        public int TotalLastMonthPassengers { get; set; }
        /// <summary>
        /// Total Month To Date Passengers Information
        /// </summary>
        public int TotalMonthToDatePassengers { get; set; }
        /// <summary>
        /// Total Yesterday Bags Information
        /// </summary>
        public int TotalYesterdayBags { get; set; }
        /// <summary>
        /// Total Today Bags Information
        /// </summary>
        public int TotalTodayBags { get; set; }
        /// <summary>
        /// Total Last Month Bags Information
        /// </summary>
        public int TotalLastMonthBags { get; set; }
        /// <summary>
        /// Total Month To Date Bags Information
        /// </summary>
        public int TotalMonthToDateBags { get; set; }
        /// <summary>
        /// Agent Check In Passengers
        /// </summary>
        public int TotalTodayAgentCheckInPassengers { get; set; }
        /// <summary>
        /// Web Check In Passengers
        /// </summary>
        public int TotalTodayWebCheckInPassengers { get; set; }
        /// <summary>
        /// Mobile Check In Passengers
        /// </summary>
        public int TotalTodayMobileCheckInPassengers { get; set; }
        /// <summary>
        /// Kiosk Passengers
        /// </summary>
        public int TotalTodayKioskCheckInPassengers { get; set; }
        /// <summary>
        /// Total Today Sales Amount
        /// </summary>
        public int TotalTodaySalesAmount { get; set; }
        /// <summary>
        /// Total Today Top Sales Agent
        /// </summary>
        public string TotalTodayTopSalesAgent { get; set; } = string.Empty;

        /// <summary>
        /// Departure Airport Today Flights Information
        /// </summary>
        public int DepartureAirportTodayFlights { get; set; }
        /// <summary>
        /// Departure Airport Today On Time Flights Information
        /// </summary>
        public int DepartureAirportTodayOnTimeFlights { get; set; }
        /// <summary>
        /// Departure Airport Today Delayed Flights Information
        /// </summary>
        public int DepartureAirportTodayDelayedFlights { get; set; }
        /// <summary>
        /// Departure Airport First Tomorrow Flight ID
        /// </summary>
        public Guid DepartureAirportFirstTomorrowFlightID { get; set; } = Guid.Empty;
        /// <summary>
        /// Departure Airport First Tomorrow Flight Departure Time In UTC
        /// </summary>
        public DateTime? DepartureAirportFirstTomorrowFlightDepartureTimeUTC { get; set; }
        /// <summary>
        /// Departure Airport First Tomorrow Flight
        /// </summary>
        public Flight DepartureAirportFirstTomorrowFlight { get; set; }
        /// <summary>
        /// Departure Airport Today Passengers Information
        /// </summary>
        public int DepartureAirportTodayPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Checked In Passengers Information
        /// </summary>
        public int DepartureAirportTodayCheckedInPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Bags Information
        /// </summary>
        public int DepartureAirportTodayBags { get; set; }
        /// <summary>
        /// Departure Airport Today Agent Check In Passengers
        /// </summary>
        public int DepartureAirportTodayAgentCheckInPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Web Check In Passengers
        /// </summary>
        public int DepartureAirportTodayWebCheckInPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Mobile Check In Passengers
        /// </summary>
        public int DepartureAirportTodayMobileCheckInPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Kiosk Passengers
        /// </summary>
        public int DepartureAirportTodayKioskCheckInPassengers { get; set; }
        /// <summary>
        /// Departure Airport Today Sales Amount
        /// </summary>
        public int DepartureAirportTodaySalesAmount { get; set; }
        /// <summary>
        /// Departure Airport Today Top Sales Agent
        /// </summary>
        public string DepartureAirportTodayTopSalesAgent { get; set; } = string.Empty;

        /// <summary>
        /// Arrival Airport Today Flights Information
        /// </summary>
        public int ArrivalAirportTodayFlights { get; set; }
        /// <summary>
        /// Arrival Airport Today On Time Flights Information
        /// </summary>
        public int ArrivalAirportTodayOnTimeFlights { get; set; }
        /// <summary>
        /// Arrival Airport Today Delayed Flights Information
        /// </summary>
        public int ArrivalAirportTodayDelayedFlights { get; set; }
        /// <summary>
        /// Arrival Airport Today Passengers Information
        /// </summary>
        public int ArrivalAirportTodayPassengers { get; set; }
        /// <summary>
        /// Arrival Airport Today Checked In Passengers Information
        /// </summary>
        public int ArrivalAirportTodayCheckedInPassengers { get; set; }
        /// <summary>
        /// Arrival Airport Today Bags Information
        /// </summary>
        public int ArrivalAirportTodayBags { get; set; }

        /// <summary>
        /// Cache Information If IsLoadedFromExpiredCache From Expired Cache
        /// </summary>
        public bool IsLoadedFromExpiredCache { get; set; }

        /// <summary>
        /// Combine Temporary Dashboard Data Into Current Dashboard Data
        /// </summary>
        /// <param name="tempDashboard"></param>
        public void ConsolidateDashboardData(DashboardData tempDashboard)
        {
            // A null source adds nothing, so consolidation can skip missing entries.
            if (null == tempDashboard)
            {
                return;
            }

            // Counters are plain int sums, so very large totals wrap around silently, because
            // unchecked arithmetic is the C# default.
            TotalYesterdayFlights += tempDashboard.TotalYesterdayFlights;
            TotalYesterdayDelayedFlights += tempDashboard.TotalYesterdayDelayedFlights;
            TotalTodayFlights += tempDashboard.TotalTodayFlights;
            TotalTodayDelayedFlights += tempDashboard.TotalTodayDelayedFlights;
            TotalTomorrowFlights += tempDashboard.TotalTomorrowFlights;
            // Keeps the earliest departure across all sources. A source without a time never
            // replaces the current one. Because the test is >=, a source with an equal time wins,
            // so the last one merged wins the tie.
            if (tempDashboard.TotalFirstTomorrowFlightDepartureTimeUTC.HasValue
                && (
                        !TotalFirstTomorrowFlightDepartureTimeUTC.HasValue
                        || TotalFirstTomorrowFlightDepartureTimeUTC.Value >= tempDashboard.TotalFirstTomorrowFlightDepartureTimeUTC.Value
                    )
                )
            {
                // Only the ID and the time are taken. TotalFirstTomorrowFlight itself is never
                // merged here, so it keeps whatever it held before.
                TotalFirstTomorrowFlightID = tempDashboard.TotalFirstTomorrowFlightID;
                TotalFirstTomorrowFlightDepartureTimeUTC = tempDashboard.TotalFirstTomorrowFlightDepartureTimeUTC;
            }

            TotalYesterdayPassengers += tempDashboard.TotalYesterdayPassengers;
            TotalTodayPassengers += tempDashboard.TotalTodayPassengers;
            TotalTodayCheckedInPassengers += tempDashboard.TotalTodayCheckedInPassengers;
            TotalLastMonthPassengers += tempDashboard.TotalLastMonthPassengers;
            TotalMonthToDatePassengers += tempDashboard.TotalMonthToDatePassengers;
            TotalYesterdayBags += tempDashboard.TotalYesterdayBags;
            TotalTodayBags += tempDashboard.TotalTodayBags;
            TotalLastMonthBags += tempDashboard.TotalLastMonthBags;
            TotalMonthToDateBags += tempDashboard.TotalMonthToDateBags;
            TotalTodayAgentCheckInPassengers += tempDashboard.TotalTodayAgentCheckInPassengers;
            TotalTodayWebCheckInPassengers += tempDashboard.TotalTodayWebCheckInPassengers;
            TotalTodayMobileCheckInPassengers += tempDashboard.TotalTodayMobileCheckInPassengers;
            TotalTodayKioskCheckInPassengers += tempDashboard.TotalTodayKioskCheckInPassengers;
            TotalTodaySalesAmount += tempDashboard.TotalTodaySalesAmount;
            // A top agent from one database cannot be compared across databases, so the combined
            // value is cleared instead of summed.
            TotalTodayTopSalesAgent = string.Empty;

            DepartureAirportTodayFlights += tempDashboard.DepartureAirportTodayFlights;
            DepartureAirportTodayOnTimeFlights += tempDashboard.DepartureAirportTodayOnTimeFlights;
            DepartureAirportTodayDelayedFlights += tempDashboard.DepartureAirportTodayDelayedFlights;
            // Same earliest-departure rule as the total first-tomorrow flight above, applied to
            // the departure airport figures.
            if (tempDashboard.DepartureAirportFirstTomorrowFlightDepartureTimeUTC.HasValue
                && (
                        !DepartureAirportFirstTomorrowFlightDepartureTimeUTC.HasValue
                        || DepartureAirportFirstTomorrowFlightDepartureTimeUTC.Value >= tempDashboard.DepartureAirportFirstTomorrowFlightDepartureTimeUTC.Value
                    )
                )
            {
                DepartureAirportFirstTomorrowFlightID = tempDashboard.DepartureAirportFirstTomorrowFlightID;
                DepartureAirportFirstTomorrowFlightDepartureTimeUTC = tempDashboard.DepartureAirportFirstTomorrowFlightDepartureTimeUTC;
            }
            ArrivalAirportTodayFlights += tempDashboard.ArrivalAirportTodayFlights;
            ArrivalAirportTodayOnTimeFlights += tempDashboard.ArrivalAirportTodayOnTimeFlights;
            ArrivalAirportTodayDelayedFlights += tempDashboard.ArrivalAirportTodayDelayedFlights;
            DepartureAirportTodayPassengers += tempDashboard.DepartureAirportTodayPassengers;
            DepartureAirportTodayCheckedInPassengers += tempDashboard.DepartureAirportTodayCheckedInPassengers;
            ArrivalAirportTodayPassengers += tempDashboard.ArrivalAirportTodayPassengers;
            ArrivalAirportTodayCheckedInPassengers += tempDashboard.ArrivalAirportTodayCheckedInPassengers;
            DepartureAirportTodayBags += tempDashboard.DepartureAirportTodayBags;
            ArrivalAirportTodayBags += tempDashboard.ArrivalAirportTodayBags;
            DepartureAirportTodayAgentCheckInPassengers += tempDashboard.DepartureAirportTodayAgentCheckInPassengers;
            DepartureAirportTodayWebCheckInPassengers += tempDashboard.DepartureAirportTodayWebCheckInPassengers;
            DepartureAirportTodayMobileCheckInPassengers += tempDashboard.DepartureAirportTodayMobileCheckInPassengers;
            DepartureAirportTodayKioskCheckInPassengers += tempDashboard.DepartureAirportTodayKioskCheckInPassengers;
            DepartureAirportTodaySalesAmount += tempDashboard.DepartureAirportTodaySalesAmount;
            // Cleared for the same reason as TotalTodayTopSalesAgent.
            DepartureAirportTodayTopSalesAgent = string.Empty;

            // An empty or null source list leaves Flights untouched, so Flights stays null until
            // some source brings flights.
            if (null != tempDashboard.Flights
                && 0 < tempDashboard.Flights.Count
                )
            {
                if (null == Flights)
                {
                    Flights = new Flights();
                }
                // Union drops duplicates using the equality that Flight defines, then the result
                // is rebuilt into a new Flights collection, replacing the reference instead of
                // changing the old list.
                Flights = Flights.Union(tempDashboard.Flights)
                                .ToObjectList<Flight, Flights>();
            }

        }

        /// <summary>
        /// Today AgentCheckIn Percentage
        /// </summary>
        /// <returns>Today Agent CheckIn Percentage</returns>
        public int TotalTodayAgentCheckInPercentage()
        {
            // Zero or negative check-ins return 0 so the division below never divides by zero.
            if (0 >= TotalTodayCheckedInPassengers)
            {
                return 0;
            }
            // Integer division truncates. Example: 1 agent of 3 checked in gives 100 / 3 = 33, so
            // the four channel shares may sum to less than 100.
            return TotalTodayAgentCheckInPassengers * 100 / TotalTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Web CheckIn Percentage
        /// </summary>
        /// <returns>Today Web CheckIn Percentage</returns>
        public int TotalTodayWebCheckInPercentage()
        {
            if (0 >= TotalTodayCheckedInPassengers)
            {
                return 0;
            }
            return TotalTodayWebCheckInPassengers * 100 / TotalTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Mobile CheckIn Percentage
        /// </summary>
        /// <returns>Today Mobile CheckIn Percentage</returns>
        public int TotalTodayMobileCheckInPercentage()
        {
            if (0 >= TotalTodayCheckedInPassengers)
            {
                return 0;
            }
            return TotalTodayMobileCheckInPassengers * 100 / TotalTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Self Service CheckIn Percentage
        /// </summary>
        /// <returns>Today Self Service CheckIn Percentage</returns>
        public int TotalTodayKioskCheckInPercentage()
        {
            if (0 >= TotalTodayCheckedInPassengers)
            {
                return 0;
            }
            return TotalTodayKioskCheckInPassengers * 100 / TotalTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Averages Sales Per Passenger
        /// </summary>
        /// <returns>Today Averages Sales Per Passenger Amount</returns>
        public int TotalTodayAveragesSalesPerPassengerAmount()
        {
            // Guards the division the same way as the percentage methods.
            if (0 >= TotalTodayCheckedInPassengers)
            {
                return 0;
            }
            // Divides sales by checked-in passengers, not by all passengers, and truncates.
            // Example: 1000 over 3 gives 333.
            return TotalTodaySalesAmount / TotalTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Departure Airport AgentCheckIn Percentage
        /// </summary>
        /// <returns>Today Departure Airport Agent CheckIn Percentage</returns>
        public int DepartureAirportTodayAgentCheckInPercentage()
        {
            if (0 >= DepartureAirportTodayCheckedInPassengers)
            {
                return 0;
            }
            // Same truncating percentage as the totals. Example: 2 of 7 gives 200 / 7 = 28.
            return DepartureAirportTodayAgentCheckInPassengers * 100 / DepartureAirportTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Web CheckIn Percentage
        /// </summary>
        /// <returns>Today Departure Airport Web CheckIn Percentage</returns>
        public int DepartureAirportTodayWebCheckInPercentage()
        {
            if (0 >= DepartureAirportTodayCheckedInPassengers)
            {
                return 0;
            }
            return DepartureAirportTodayWebCheckInPassengers * 100 / DepartureAirportTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Mobile CheckIn Percentage
        /// </summary>
        /// <returns>Today Departure Airport Mobile CheckIn Percentage</returns>
        public int DepartureAirportTodayMobileCheckInPercentage()
        {
            if (0 >= DepartureAirportTodayCheckedInPassengers)
            {
                return 0;
            }
            return DepartureAirportTodayMobileCheckInPassengers * 100 / DepartureAirportTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Self Service CheckIn Percentage
        /// </summary>
        /// <returns>Today Departure Airport Self Service CheckIn Percentage</returns>
        public int DepartureAirportTodayKioskCheckInPercentage()
        {
            if (0 >= DepartureAirportTodayCheckedInPassengers)
            {
                return 0;
            }
            return DepartureAirportTodayKioskCheckInPassengers * 100 / DepartureAirportTodayCheckedInPassengers;
        }

        /// <summary>
        /// Today Averages Sales Per Passenger
        /// </summary>
        /// <returns>Today Departure Airport Averages Sales Per Passenger Amount</returns>
        public int DepartureAirportTodayAveragesSalesPerPassengerAmount()
        {
            if (0 >= DepartureAirportTodayCheckedInPassengers)
            {
                return 0;
            }
            // Truncated per checked-in passenger average for the departure airport, guarded
            // against zero like the totals.
            return DepartureAirportTodaySalesAmount / DepartureAirportTodayCheckedInPassengers;
        }

    }

    /// <summary>
    /// Business Object For Handling Consolidated Data Loaded From Multiple Dashboard Database Cache
    /// </summary>
    [Serializable]
    public class ConsolidatedDashboardData : Shared.Serialization.SerializableDictionary<string, DashboardData>
    {
        /// <summary>
        /// Keyed by string; ConsolidateDashboardData merges every entry into one result.
        /// </summary>
        public ConsolidatedDashboardData() : base()
        {

        }

        /// <summary>
        /// Combine All Cached Dashboard Data Into New Dashboard Data
        /// </summary>
        public DashboardData ConsolidateDashboardData()
        {
            // Starts from an empty instance, so the merge never changes the cached entries it
            // reads.
            DashboardData consolidatedData = new DashboardData();
            foreach (string key in Keys)
            {
                // Keys are read from this dictionary itself, so TryGetValue only fails if the
                // dictionary changes during the loop.
                DashboardData cachedDashboardData = null;
                if (TryGetValue(key, out cachedDashboardData))
                {
                    consolidatedData.ConsolidateDashboardData(cachedDashboardData);
                }
            }
            // An empty dictionary gives all-zero totals, null Flights and no first-tomorrow flight
            // time.
            return consolidatedData;
        }
    }

}
