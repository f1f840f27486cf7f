/*
 * Holds one close-out message recorded against a flight, with its country entity, the personnel
 * type and timeline stage it belongs to, an optional response, and who processed it and when. The
 * convenience constructor chains to the default one, so every field it does not set keeps its
 * default. FlightCloseOutTransactions is a plain list of these records and adds no behaviour of
 * its own.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightCloseOutTransaction : BaseObject
    {
        private Guid _id;
        private Guid _flightID;
        private string _countryEntity;
        private FlightPersonnelType _personnelType;
        private FlightCloseOutTimeline _timelineType;
        private string _message;
        private string _response;
        private string _processedBy;
        private DateTime? _processedTimestampUTC;

        /// <summary>
        /// Defaults are empty Guids and strings, the FlightDespatcher personnel type and the
        /// PreDeparture timeline. ProcessedTimestampUTC starts at the moment of construction in UTC
        /// rather than null, so a new record already has a timestamp.
        /// </summary>
        public FlightCloseOutTransaction()
            : base()
        {
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            _countryEntity = string.Empty;
            _personnelType = FlightPersonnelType.FlightDespatcher;
            _timelineType = FlightCloseOutTimeline.PreDeparture;
            _message = string.Empty;
            _response = string.Empty;
            _processedBy = string.Empty;
            _processedTimestampUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Because it chains to this(), ID stays Guid.Empty and ProcessedBy and
        /// ProcessedTimestampUTC keep their defaults. Fields are written directly, so a response
        /// passed here skips the FormatString step that the Response setter applies.
        /// </summary>
        public FlightCloseOutTransaction(Guid flightID, string countryEntity, FlightPersonnelType personnelType, FlightCloseOutTimeline timelineType, string message, string response = "")
            : this()
        {
            _flightID = flightID;
            _countryEntity = countryEntity;
            _personnelType = personnelType;
            _timelineType = timelineType;
            _message = message;
            _response = response;
        }

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref this._id, value); }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { ChangeProperty("FlightID", ref this._flightID, value); }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { ChangeProperty("CountryEntity", ref this._countryEntity, value); }
        }

        public FlightPersonnelType PersonnelType
        {
            get { return _personnelType; }
            set { ChangeProperty("PersonnelType", ref this._personnelType, value); }
        }

        public FlightCloseOutTimeline TimelineType
        {
            get { return _timelineType; }
            set { ChangeProperty("TimelineType", ref this._timelineType, value); }
        }

        public string Message
        {
            get { return _message; }
            set { ChangeProperty("Message", ref this._message, value); }
        }

        /// <summary>
        /// If the message already contains Environment.NewLine, it is returned unchanged. Otherwise
        /// a line break is inserted after every apostrophe, so "A'B'C" becomes "A'", "B'", "C" on
        /// three lines.
        /// </summary>
        public string UserFriendlyMessage
        {
            get
            {
                if (Message.Contains(Environment.NewLine))
                {
                    return Message;
                }
                else
                {
                    return Message.Replace("'", string.Format("{0}{1}", "'", Environment.NewLine));
                }
            }
        }

        public string Response
        {
            get { return _response; }
            // Unlike the other setters, the incoming value first goes through FormatString with
            // false and 100 before ChangeProperty compares and stores it.
            set { ChangeProperty("Response", ref this._response, FormatString(value, false, 100)); }
        }

        public string ProcessedBy
        {
            get { return _processedBy; }
            set { ChangeProperty("ProcessedBy", ref this._processedBy, value); }
        }

        public DateTime? ProcessedTimestampUTC
        {
            get { return _processedTimestampUTC; }
            set { ChangeProperty("ProcessedTimestampUTC", ref this._processedTimestampUTC, value); }
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            return string.Format("Country: {0}, Type: {1}, Timeline: {2}, Timestamp: {3}",
                                  _countryEntity,
                                  _personnelType.GetDescription(),
                                  _timelineType.GetDescription(),
                                  Formatting.FormatDateTime(_processedTimestampUTC));
        }
        #endregion
    }

    [Serializable]
    public class FlightCloseOutTransactions : BaseObjectList<FlightCloseOutTransaction>
    {
        #region Constructors
        public FlightCloseOutTransactions() 
            : base()
        { }
        #endregion
    }
}
