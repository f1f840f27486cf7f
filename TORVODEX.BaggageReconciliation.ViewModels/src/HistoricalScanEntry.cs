/*
 * One scan history row written by ScanHistoryLogger: whether the scan succeeded, the scanned text,
 * activity name, sub-location and message, stamped in UTC.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class HistoricalScanEntry
    {
        public HistoricalScanType ScanType { get; set; }
        public Guid BagID { get; set; }
        public string ScanString { get; set; }
        public string Activity { get; set; }
        public string FlightNumber { get; set; }
        public string SubLocation { get; set; } = string.Empty;
        public string Message { get; set; }
        public DateTime TimestampUTC { get; set; }
    }
}
