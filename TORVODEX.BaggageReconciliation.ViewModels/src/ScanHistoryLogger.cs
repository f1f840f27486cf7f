/*
 * Appends success and error entries to a scan history list, taking the activity and sub-location
 * from the current Parameters. The list comes from the caller and is kept by reference, so entries
 * added here are visible to anyone else holding it, and GetHistory returns that same list.
 */
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using System;
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class ScanHistoryLogger
    {
        private readonly List<HistoricalScanEntry> history;

        public ScanHistoryLogger(List<HistoricalScanEntry> history)
        {
            // A null list is replaced with a new empty one, so there is always somewhere to write.
            if (history == null) history = new List<HistoricalScanEntry>();
            this.history = history;
        }

        public void LogInvalidScan(string bagNo, string message)
        {
            var historical = new HistoricalScanEntry()
            {
                ScanType = HistoricalScanType.Error,
                ScanString = bagNo,
                Activity = Parameters.ScanType.ToString(),
                Message = message,
                TimestampUTC = DateTime.UtcNow
            };
            // Loading and Sortation read the selected load or container, which must therefore be
            // set; other scan types keep the entry's default empty SubLocation.
            if (Parameters.ScanType == Enums.ScanActivityType.Loading)
            {
                historical.SubLocation = Parameters.AircraftLoad.Compartment;
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Sortation)
            {
                historical.SubLocation = Parameters.BagContainer.Number;
            }
            history.Add(historical);
        }

        public void LogValidScan(string bagNumber)
        {
            var historical = new HistoricalScanEntry()
            {
                ScanType = HistoricalScanType.Success,
                ScanString = bagNumber,
                Activity = Parameters.ScanType.ToString(),
                Message = "Successful scan",
                TimestampUTC = DateTime.UtcNow,
            };

            if (Parameters.ScanType == Enums.ScanActivityType.Loading)
            {
                historical.SubLocation = Parameters.AircraftLoad.Compartment;
            }
            else if (Parameters.ScanType == Enums.ScanActivityType.Sortation)
            {
                historical.SubLocation = Parameters.BagContainer.Number;
            }
            else
            {
                // Set explicitly to empty, the same value the error path gets from the entry's
                // default.
                historical.SubLocation = string.Empty;
            }

            history.Add(historical);
        }

        public List<HistoricalScanEntry> GetHistory()
        {
            return history;
        }
    }
}
