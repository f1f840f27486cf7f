/*
 * Records one security vetting outcome for a passenger against a country entity: the response
 * codes, optional response objects, instructions, override name and timestamp. Most setters go
 * through BaseObject's ChangeProperty with the property name, but the two response objects are
 * assigned directly. The response objects drive the derived values. Instructions falls back to
 * text built from them, and BoardStatus combines their clear-to-board and warning states into
 * Denied, Conditional or Cleared, which IsWarnBoardStatus then reads.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerSecurityTransaction : BaseObject
    {
        // Private variables
        private Guid _id;
        private Guid _passengerID;
        private string _countryEntity;
        private VetSource _source;
        private string _vettingResponseCode;
        private VettingSecurityResponse _vettingResponse;
        private string _travelDocumentResponseCode;
        private TravelDocumentSecurityResponse _travelDocumentResponse;
        private string _instructions;
        private bool _isUnsolicitedMessageResponse;
        private string _overridenBy;
        /// <summary>
        /// Both constructors set this to the UTC time of construction, so a new transaction carries
        /// a timestamp even if it is never assigned.
        /// </summary>
        private DateTime? _timestampUTC;

        #region Constructors

        public PassengerSecurityTransaction()
        {
            // Set private variable defaults
            _id = Guid.Empty;
            // Strings start empty rather than null, so checks such as IsOverridenTransaction read
            // false on a fresh object.
            _passengerID = Guid.Empty;
            _countryEntity = string.Empty;
            _source = VetSource.NotSet;
            _vettingResponseCode = string.Empty;
            _vettingResponse = null;
            _travelDocumentResponseCode = string.Empty;
            _travelDocumentResponse = null;
            _instructions = string.Empty;
            _isUnsolicitedMessageResponse = false;
            _overridenBy = string.Empty;
            _timestampUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// ID stays Guid.Empty and both response objects stay null; until a vetting response is
        /// assigned, BoardStatus reports Denied.
        /// </summary>
        public PassengerSecurityTransaction(Guid passengerID, string countryEntity, VetSource source, string vettingResponseCode, string travelDocumentResponseCode, string instructions)
        {
            // Set private variable defaults
            _id = Guid.Empty;
            _passengerID = passengerID;
            _countryEntity = countryEntity;
            _source = source;
            _vettingResponseCode = vettingResponseCode;
            _vettingResponse = null;
            _travelDocumentResponseCode = travelDocumentResponseCode;
            _travelDocumentResponse = null;
            _instructions = instructions;
            _isUnsolicitedMessageResponse = false;
            _overridenBy = string.Empty;
            _timestampUTC = DateTime.UtcNow;
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty<Guid>("ID", ref _id, value); }
        }

        public Guid PassengerID
        {
            get { return _passengerID; }
            set { ChangeProperty<Guid>("PassengerID", ref _passengerID, value); }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { ChangeProperty<string>("CountryEntity", ref _countryEntity, value); }
        }

        public VetSource Source
        {
            get { return _source; }
            set { ChangeProperty<VetSource>("Source", ref _source, value); }
        }
        
        public string VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { ChangeProperty<string>("VettingResponseCode", ref _vettingResponseCode, value); }
        }

        public VettingSecurityResponse VettingResponse
        {
            get { return _vettingResponse; }
            // Assigned directly instead of through ChangeProperty, unlike the scalar properties.
            set { _vettingResponse = value; }
        }

        public bool HasVettingResponse
        {
            get { return _vettingResponse != null; }
        }

        public string TravelDocumentResponseCode
        {
            get { return _travelDocumentResponseCode; }
            set { ChangeProperty<string>("TravelDocumentResponseCode", ref _travelDocumentResponseCode, value); }
        }

        public TravelDocumentSecurityResponse TravelDocumentResponse
        {
            get { return _travelDocumentResponse; }
            set { _travelDocumentResponse = value; }
        }

        public bool HasTravelDocResponse
        {
            get { return _travelDocumentResponse != null; }
        }

        /// <summary>
        /// A stored non-empty value wins; otherwise the text is rebuilt on every read from the two
        /// responses' instructions.
        /// </summary>
        public string Instructions
        {
            get 
            {
                if (!string.IsNullOrEmpty(_instructions))
                    return _instructions;

                string vettingInstructions = string.Empty;
                if (this.VettingResponse != null && !string.IsNullOrEmpty(this.VettingResponse.Instructions))
                    vettingInstructions = string.Format($"<b><i>Vetting Instructions:</i></b>{Environment.NewLine}{{0}}{Environment.NewLine}", this.VettingResponse.Instructions);

                if (this.TravelDocumentResponse != null && !string.IsNullOrEmpty(this.TravelDocumentResponse.Instructions))
                    vettingInstructions += string.Format($"<b><i>Travel Document Validation Instructions:</i></b>{Environment.NewLine}{{0}}", this.TravelDocumentResponse.Instructions);

                // Trim drops the trailing newline after the vetting block. With only travel
                // document instructions the result starts at that heading, and with neither the
                // result is empty.
                return vettingInstructions.Trim();
            }
            set { ChangeProperty<string>("Instructions", ref _instructions, value); }
        }

        public bool IsUnsolicitedMessageResponse
        {
            get { return _isUnsolicitedMessageResponse; }
            set { ChangeProperty<bool>("IsUnsolicitedMessageResponse", ref _isUnsolicitedMessageResponse, value); }
        }

        public string OverridenBy
        {
            get { return _overridenBy; }
            set { ChangeProperty<string>("OverridenBy", ref _overridenBy, value); }
        }

        public bool IsOverridenTransaction
        {
            // An override is recognised only by a non-empty OverridenBy name.
            get { return !string.IsNullOrEmpty(_overridenBy); }
        }

        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { ChangeProperty<DateTime?>("TimestampUTC", ref _timestampUTC, value); }
        }

        /// <summary>
        /// The order of checks matters. Denials are tested before warnings, so a warning never
        /// lifts a not-clear response. Warnings are tested before clearance, so a clear-to-board
        /// vetting response with Warning status yields Conditional rather than Cleared. Example: a
        /// clear vetting response with Warning status and no travel document response gives
        /// Conditional, while a clear vetting response with a not-clear travel document gives
        /// Denied.
        /// </summary>
        public SecurityBoardStatus BoardStatus
        {
            get
            {
                // No vetting response to evaluate board status
                if (this.VettingResponse == null)
                    return SecurityBoardStatus.Denied;

                // Vetting response status means do not board
                if (!this.VettingResponse.IsClearToBoard || (this.HasTravelDocResponse && !this.TravelDocumentResponse.IsClearToBoard))
                    return SecurityBoardStatus.Denied;

                // Vetting response or travel document status means board with warning
                if (this.VettingResponse.VettingStatus == VetResult.Warning || (this.HasTravelDocResponse && this.TravelDocumentResponse.IsWarning))
                    return SecurityBoardStatus.Conditional;

                // Vetting response and travel doc. response status is clear to board
                if (this.VettingResponse.IsClearToBoard && (!this.HasTravelDocResponse || this.TravelDocumentResponse.IsClearToBoard))
                    return SecurityBoardStatus.Cleared;

                // Returns Do Not Board; travel doc not clear to board
                return SecurityBoardStatus.Denied;
            }
        }

        /// <summary>
        /// True for both Conditional and Denied, so a denied passenger also counts here;
        /// BoardStatus is computed once and reused.
        /// </summary>
        public bool IsWarnBoardStatus
        {
            get
            {
                SecurityBoardStatus currentBoardStatus = this.BoardStatus;
                return (currentBoardStatus == SecurityBoardStatus.Conditional || currentBoardStatus == SecurityBoardStatus.Denied);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reports the raw response codes, not the response objects or the derived board status.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Passenger Security Tranasction - Country: {0}, Source: {1}, Vetting Response: {2}, Travel Doc. Response: {3}", 
                _countryEntity, _source.ToString(), _vettingResponseCode, _travelDocumentResponseCode);
        }

        #endregion
    }
}
