/*
 * Records the outcome of one security check of a crew member for one country entity: response
 * codes, optional vetting and travel document response objects, instructions and who overrode it.
 * Scalar values go through ChangeProperty, while the two response objects are assigned directly.
 * Derived properties read those response objects to compose instruction text and to decide whether
 * boarding is cleared, conditional or denied, so the objects must be attached before BoardStatus
 * means anything; without a vetting response it is Denied.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class CrewMemberSecurityTransaction : BaseObject
    {
        #region Members

        #region Constructors

        /// <summary>
        /// Strings start empty rather than null, the source is Internal, the ID is empty and the
        /// timestamp is the construction time in UTC; both response objects stay null.
        /// </summary>
        public CrewMemberSecurityTransaction()
        {
            _id = Guid.Empty;
            _crewMemberID = Guid.Empty;
            _countryEntity = string.Empty;
            _source = VetSource.Internal;
            _vettingResponseCode = string.Empty;
            _travelDocumentResponseCode = string.Empty;
            _instructions = string.Empty;
            _isUnsolicitedMessageResponse = false;
            _overridenBy = string.Empty;
            _timestampUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Arguments are stored as given, null included; the ID stays empty and the response
        /// objects stay null, so only the codes are known until the objects are attached.
        /// </summary>
        public CrewMemberSecurityTransaction(Guid crewMemberID, string countryEntity, VetSource source, string vettingResponseCode, string travelDocumentResponseCode, string instructions)
        {
            _id = Guid.Empty;
            _crewMemberID = crewMemberID;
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

        #region Fields

        private Guid _id;
        private Guid _crewMemberID;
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
        /// Nullable, though both constructors fill it with the current UTC time.
        /// </summary>
        private DateTime? _timestampUTC;

        #endregion

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid CrewMemberID
        {
            get { return _crewMemberID; }
            set { ChangeProperty("CrewMemberID", ref _crewMemberID, value); }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { ChangeProperty("CountryEntity", ref _countryEntity, value); }
        }

        public VetSource Source
        {
            get { return _source; }
            set { ChangeProperty("Source", ref _source, value); }
        }

        public string VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { ChangeProperty("VettingResponseCode", ref _vettingResponseCode, value); }
        }

        /// <summary>
        /// Assigned directly instead of through ChangeProperty, unlike the scalar properties.
        /// </summary>
        public VettingSecurityResponse VettingResponse
        {
            get
            {
                return _vettingResponse;
            }
            set
            {
                _vettingResponse = value;
            }
        }

        public bool HasVettingResponse => VettingResponse != null;

        public string TravelDocumentResponseCode
        {
            get { return _travelDocumentResponseCode; }
            set { ChangeProperty("TravelDocumentResponseCode", ref _travelDocumentResponseCode, value); }
        }

        public TravelDocumentSecurityResponse TravelDocumentResponse
        {
            get
            {
                return _travelDocumentResponse;
            }
            set
            {
                _travelDocumentResponse = value;
            }
        }

        public bool HasTravelDocumentResponse => TravelDocumentResponse != null;

        /// <summary>
        /// A stored non-empty value wins; otherwise text is built from the responses, each under an
        /// HTML bold-italic heading; for example vetting text A and travel text B give the vetting
        /// heading, newline, A, newline, then the travel heading, newline, B, and with only A the
        /// trailing newline is removed by Trim.
        /// </summary>
        public string Instructions
        {
            get
            {
                if (!string.IsNullOrEmpty(_instructions))
                {
                    return _instructions;
                }

                string result = string.Empty;

                if (VettingResponse != null && !string.IsNullOrEmpty(VettingResponse.Instructions))
                {
                    result = string.Format("<b><i>Vetting Instructions:</i></b>{0}{1}{0}", Environment.NewLine, VettingResponse.Instructions);
                }
                if (TravelDocumentResponse != null && !string.IsNullOrEmpty(TravelDocumentResponse.Instructions))
                {
                    result += string.Format("<b><i>Travel Document Validation Instructions:</i></b>{0}{1}", Environment.NewLine, TravelDocumentResponse.Instructions);
                }

                return result.Trim();
            }
            // Setting null or an empty string switches the getter back to the composed text.
            set { ChangeProperty("Instructions", ref _instructions, value); }
        }

        public bool IsUnsolicitedMessageResponse
        {
            get { return _isUnsolicitedMessageResponse; }
            set { ChangeProperty("IsUnsolicitedMessageResponse", ref _isUnsolicitedMessageResponse, value); }
        }

        public string OverridenBy
        {
            get { return _overridenBy; }
            set { ChangeProperty("OverridenBy", ref _overridenBy, value); }
        }

        /// <summary>
        /// Any non-empty name marks the transaction overridden; null or empty does not.
        /// </summary>
        public bool IsOverridenTransaction => !string.IsNullOrEmpty(_overridenBy);

        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { ChangeProperty("TimestampUTC", ref _timestampUTC, value); }
        }

        /// <summary>
        /// Checks run in order, so denial outranks warnings: no vetting response, a vetting
        /// response not clear to board, or a travel document response present but not clear gives
        /// Denied; a manual vetting status or a travel document warning then gives Conditional;
        /// otherwise Cleared, and a missing travel document response never blocks clearance.
        /// </summary>
        public SecurityBoardStatus BoardStatus
        {
            get
            {
                if (VettingResponse == null)
                {
                    return SecurityBoardStatus.Denied;
                }
                if (!VettingResponse.IsClearToBoard || (HasTravelDocumentResponse && !TravelDocumentResponse.IsClearToBoard))
                {
                    return SecurityBoardStatus.Denied;
                }
                if (VettingResponse.VettingStatus == VetResult.Manual || (HasTravelDocumentResponse && TravelDocumentResponse.IsWarning))
                {
                    return SecurityBoardStatus.Conditional;
                }
                if (VettingResponse.IsClearToBoard && (!HasTravelDocumentResponse || TravelDocumentResponse.IsClearToBoard))
                {
                    return SecurityBoardStatus.Cleared;
                }

                return SecurityBoardStatus.Denied;
            }
        }

        /// <summary>
        /// True for every status except Cleared, so conditional and denied both warn.
        /// </summary>
        public bool IsWarnBoardStatus
        {
            get
            {
                SecurityBoardStatus status = BoardStatus;
                return status == SecurityBoardStatus.Conditional || status == SecurityBoardStatus.Denied;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the response codes rather than the response objects, so the text is the same
        /// whether or not those objects are attached.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Crew Member Security Tranasction - Country: {0}, Source: {1}, Vetting Response: {2}, Travel Doc. Response: {3}", _countryEntity, _source.ToString(), _vettingResponseCode, _travelDocumentResponseCode);
        }

        #endregion

        #endregion
    }
}
