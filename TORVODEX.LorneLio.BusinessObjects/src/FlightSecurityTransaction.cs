/*
 * Records an acknowledgement response code and instructions for one country entity on one flight
 * segment, and keeps a list of such records from which the newest per country can be picked. Both
 * constructors stamp the current UTC time. Both lookups in FlightSecurityTransactions rank entries
 * by that stamp, so the most recently created or re-stamped entry counts as current.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using System.Linq;
    using System.Data;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.Shared.Extensions;

    [Serializable]
    public class FlightSecurityTransaction : BaseObject
    {
        private Guid _id;
        private Guid _flightID;
        private Byte _flightSegmentNo;
        private String _countryEntity;
        private String _acknowledgementResponseCode;
        private String _instructions;
        private DateTime? _timestampUTC;

        public FlightSecurityTransaction()
        {
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            // The segment number defaults to 1, while both identifiers stay Guid.Empty until
            // assigned.
            _flightSegmentNo = 1;
            _countryEntity = String.Empty;
            _acknowledgementResponseCode = String.Empty;
            _instructions = String.Empty;
            _timestampUTC = DateTime.UtcNow;
        }

        public FlightSecurityTransaction(Guid flightID, Byte flightSegmentNo, String countryEntity, String acknowledgementResponseCode, String instructions)
        {
            _id = Guid.Empty;
            _flightID = flightID;
            _flightSegmentNo = flightSegmentNo;
            _countryEntity = countryEntity;
            _acknowledgementResponseCode = acknowledgementResponseCode;
            _instructions = instructions;
            // Only the record ID stays empty here; FlightID and the other values come from the
            // arguments as given.
            _timestampUTC = DateTime.UtcNow;
        }

        public Guid ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref _id, value); }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { this.ChangeProperty("FlightID", ref _flightID, value); }
        }

        public Byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { this.ChangeProperty("FlightSegmentNo", ref _flightSegmentNo, value); }
        }

        public String CountryEntity
        {
            get { return _countryEntity; }
            set { this.ChangeProperty("CountryEntity", ref _countryEntity, value); }
        }

        public String AcknowledgementResponseCode
        {
            get { return _acknowledgementResponseCode; }
            set { this.ChangeProperty("AcknowledgementResponseCode", ref _acknowledgementResponseCode, value); }
        }

        public String Instructions
        {
            get { return _instructions; }
            set { this.ChangeProperty("Instructions", ref _instructions, value); }
        }

        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { this.ChangeProperty("TimestampUTC", ref _timestampUTC, value); }
        }

        public override string ToString()
        {
            return String.Format("Flight Security Tranasction - Country: {0}, Ack. Response: {1}", _countryEntity, _acknowledgementResponseCode);
        }
    }

    [Serializable]
    public class FlightSecurityTransactions : BaseObjectList<FlightSecurityTransaction>
    {
        public FlightSecurityTransactions()
        { }

        public void AddFlightSecurityTransaction(FlightSecurityTransaction securityTransaction)
        {
            this.Add(securityTransaction);
        }

        /// <summary>
        /// Groups by CountryEntity using the default case-sensitive string comparison and keeps the
        /// entry with the latest TimestampUTC in each group. Groups appear in the order each
        /// country first occurs. Descending order puts null stamps last, and the sort is stable, so
        /// on equal stamps the earlier-added entry wins. For example, A at 10:00, B at 09:00 and A
        /// at 10:05 give A at 10:05, then B at 09:00.
        /// </summary>
        public FlightSecurityTransactions GetCurrentTransactions()
        {
            if (this.Count > 0)
            {
                return this.GroupBy(x => x.CountryEntity)
                        .Select(g => g.OrderByDescending(x => x.TimestampUTC)
                                      .FirstOrDefault()).ToObjectList<FlightSecurityTransaction, FlightSecurityTransactions>();
            }

            // An empty list yields a new empty collection rather than null.
            return new FlightSecurityTransactions();
        }

        /// <summary>
        /// Matches the country with ==, which is ordinal and case-sensitive. Returns null for an
        /// empty list or an unknown country; otherwise it returns the entry with the latest
        /// TimestampUTC, with ties going to the earliest-added entry.
        /// </summary>
        public FlightSecurityTransaction GetCurrentTransaction(String countryEntity)
        {
            if (this.Count > 0)
            {
                return this.Where(x => x.CountryEntity == countryEntity)
                        .OrderByDescending(x => x.TimestampUTC)
                            .FirstOrDefault();
            }

            return null;
        }
    }
}
