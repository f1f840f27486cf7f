/*
 * Holds one blacklist entry for a travel document: either a single document number or a range of
 * sequence numbers, plus optional carrier, country and airport filters, alert text and an attached
 * file. Every property setter routes the change through ChangeProperty, and most string setters
 * first pass the value through FormatString with a length argument. CreateValidationRules
 * registers the IsValid checks, each bound to a property name and message, and each check reads
 * the current fields when it runs. The IsTravelDocRange flag decides which number fields those
 * checks require, so the flag and the number fields must be read together.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;


namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BlacklistTravelDoc : BaseObject
    {
        #region Private Member Variables
		private Guid _id;
		private string _travelDocCode;
		private string _travelDocIssue;
		/// <summary>
		/// Switches validation between single-number mode, where TravelDocNo is required, and range
		/// mode, where TravelDocSeqNoStart and TravelDocSeqNoEnd are required and must be in order.
		/// </summary>
		private bool _isTravelDocRange;
        private string _travelDocNo;
		/// <summary>
		/// None of the rules added in CreateValidationRules reads this prefix; its setter passes it
		/// to FormatString with a length argument of 3.
		/// </summary>
		private string _travelDocNoPrefix;
        private string _travelDocSeqNoStart;
        private string _travelDocSeqNoEnd;
        private string _carrierCode;
        private string _originCountryEntity;
        private string _destinationCountryEntity;
        private string _originAirport;
        private string _destinationAirport;
		private string _alertDescription;
        private string _documentFilename;
        /// <summary>
        /// Raw bytes of the attached file named by _documentFilename; null until a file is
        /// assigned.
        /// </summary>
        private byte[] _document;
        private bool _isSilentAlert;
		private string _remarks;
        private bool _isActive;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts every string empty rather than null, so the IsNullOrEmpty checks fail for
		/// required fields until they are set. The entry starts active and not silent.
		/// </summary>
		public BlacklistTravelDoc()
		{
			_id = Guid.Empty;
			_travelDocCode = string.Empty;
			_travelDocIssue = string.Empty;
			_isTravelDocRange = false;
			_travelDocNo = string.Empty;
			_travelDocNoPrefix = string.Empty;
			_travelDocSeqNoStart = string.Empty;
			_travelDocSeqNoEnd = string.Empty;
			_carrierCode = string.Empty;
			_originCountryEntity = string.Empty;
			_destinationCountryEntity = string.Empty;
			_originAirport = string.Empty;
			_destinationAirport = string.Empty;
			_alertDescription = string.Empty;
			_documentFilename = string.Empty;
			_document = null;
			_isSilentAlert = false;
			_remarks = string.Empty;
			_isActive = true;
			_updatedBy = string.Empty;
			_updatedTimestampUTC = null;
		}
		#endregion

		#region Business Logic
        /// <summary>
        /// Extends the base rule list. The ordering check is added twice, once under each sequence
        /// property, so a bad range reports a message against both the start field and the end
        /// field.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> results = base.CreateValidationRules();

            results.Add(new SimpleValidationRule("TravelDocCode", "Travel Document Type is required", IsValidTravelDocCode));
            results.Add(new SimpleValidationRule("TravelDocIssue", "Travel Document Country of Issue is required", IsValidTravelDocIssue));
            results.Add(new SimpleValidationRule("TravelDocNo", "Travel Document No. is required", IsValidTravelDocNo));
            results.Add(new SimpleValidationRule("TravelDocSeqNoStart", "Travel Document Starting Sequence No. is required", IsValidTraveDocSeqNoStart));
            results.Add(new SimpleValidationRule("TravelDocSeqNoEnd", "Travel Document Ending Sequence No. is required", IsValidTraveDocSeqNoEnd));
            results.Add(new SimpleValidationRule("TravelDocSeqNoStart", "Travel Document Starting Sequence No. must be less than Ending Sequence No.", IsValidTraveDocSeqNo));
            results.Add(new SimpleValidationRule("TravelDocSeqNoEnd", "Travel Document Ending Sequence No. must be greater than Starting Sequence No.", IsValidTraveDocSeqNo));
            results.Add(new SimpleValidationRule("AlertDescription", "Please specify Alert Description", IsValidAlertDescription));
            
            return results;
        }

        public bool IsValidTravelDocCode()
        {
            return !string.IsNullOrEmpty(_travelDocCode);
        }

        public bool IsValidTravelDocIssue()
        {
            return !string.IsNullOrEmpty(_travelDocIssue);
        }

        /// <summary>
        /// Passes in range mode, where no single number is needed. For example, IsTravelDocRange
        /// false with TravelDocNo empty fails, while IsTravelDocRange true with TravelDocNo empty
        /// passes.
        /// </summary>
        public bool IsValidTravelDocNo()
        {
            return _isTravelDocRange || !string.IsNullOrEmpty(_travelDocNo);
        }

        /// <summary>
        /// Enforced only in range mode; in single-number mode an empty start value passes, and the
        /// end check below works the same way.
        /// </summary>
        public bool IsValidTraveDocSeqNoStart()
        {
            return !_isTravelDocRange || !string.IsNullOrEmpty(_travelDocSeqNoStart);
        }

        public bool IsValidTraveDocSeqNoEnd()
        {
            return !_isTravelDocRange || !string.IsNullOrEmpty(_travelDocSeqNoEnd);
        }

        /// <summary>
        /// In range mode this compares the values GetNumeric returns for each string (passing 0),
        /// not the raw strings. Equal start and end values pass because the test is &lt;=.
        /// </summary>
        public bool IsValidTraveDocSeqNo()
        {
            return !_isTravelDocRange || _travelDocSeqNoStart.GetNumeric(0) <= _travelDocSeqNoEnd.GetNumeric(0);
        }

        public bool IsValidAlertDescription()
        {
            return !string.IsNullOrEmpty(_alertDescription);
        }
        #endregion

        #region Public Properties
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<System.Guid>("ID", ref _id, value); }
		}
        public string TravelDocCode
        {
            get { return _travelDocCode; }
            set { ChangeProperty<string>("TravelDocCode", ref _travelDocCode, value); }
        }

        public string TravelDocIssue
        {
            get { return _travelDocIssue; }
            // The country of issue is passed through FormatString with a length argument of 3
            // before it is stored, whereas TravelDocCode above is stored exactly as given.
            set { ChangeProperty<string>("TravelDocIssue", ref _travelDocIssue, FormatString(value, true, 3)); }
        }

        public bool IsTravelDocRange
        {
            get { return _isTravelDocRange; }
            set { ChangeProperty<bool>("IsTravelDocRange", ref _isTravelDocRange, value); }
        }

        public string TravelDocNo
        {
            get { return _travelDocNo; }
            set { ChangeProperty<string>("TravelDocNo", ref _travelDocNo, FormatString(value, true, 35)); }
        }

		public string TravelDocNoPrefix
		{
			get { return _travelDocNoPrefix; }
			set { ChangeProperty<string>("TravelDocNoPrefix", ref _travelDocNoPrefix, FormatString(value, true, 3)); }
		}
        
		public string TravelDocSeqNoStart
        {
            get { return _travelDocSeqNoStart; }
            set { ChangeProperty<string>("TravelDocSeqNoStart", ref _travelDocSeqNoStart, FormatString(value, true, 35)); }
        }

        public string TravelDocSeqNoEnd
        {
            get { return _travelDocSeqNoEnd; }
            set { ChangeProperty<string>("TravelDocSeqNoEnd", ref _travelDocSeqNoEnd, FormatString(value, true, 35)); }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
        }

        /// <summary>
        /// Display-only value: an empty carrier is shown as "*** ANY ***". The country and airport
        /// Selection properties below follow the same pattern.
        /// </summary>
        public string CarrierSelection
        {
            get { return !string.IsNullOrEmpty(_carrierCode) ? _carrierCode : "*** ANY ***"; }
        }

        public string OriginCountryEntity
        {
            get { return _originCountryEntity; }
            set { ChangeProperty<string>("OriginCountryEntity", ref _originCountryEntity, FormatString(value, true, 15)); }
        }

        public string OriginCountryEntitySelection
        {
            get { return !string.IsNullOrEmpty(_originCountryEntity) ? _originCountryEntity : "*** ANY ***"; }
        }

        public string DestinationCountryEntity
        {
            get { return _destinationCountryEntity; }
            set { ChangeProperty<string>("DestinationCountryEntity", ref _destinationCountryEntity, FormatString(value, true, 15)); }
        }

        public string DestinationCountryEntitySelection
        {
            get { return !string.IsNullOrEmpty(_destinationCountryEntity) ? _destinationCountryEntity : "*** ANY ***"; }
        }

        public string OriginAirport
        {
            get { return _originAirport; }
            set { ChangeProperty<string>("OriginAirport", ref _originAirport, FormatString(value, true, 3)); }
        }

        public string OriginAirportSelection
        {
            get { return !string.IsNullOrEmpty(_originAirport) ? _originAirport : "*** ANY ***"; }
        }

        public string DestinationAirport
        {
            get { return _destinationAirport; }
            set { ChangeProperty<string>("DestinationAirport", ref _destinationAirport, FormatString(value, true, 3)); }
        }

        public string DestinationAirportSelection
        {
            get { return !string.IsNullOrEmpty(_destinationAirport) ? _destinationAirport : "*** ANY ***"; }
        }

        public string AlertDescription
        {
            get { return _alertDescription; }
            // Unlike the code fields, the alert text and the file name pass false as
            // FormatString's second argument.
            set { ChangeProperty<string>("AlertDescription", ref _alertDescription, FormatString(value, false, 100)); }
        }

        public string DocumentFilename
        {
            get { return _documentFilename; }
            set { ChangeProperty<string>("DocumentFilename", ref _documentFilename, FormatString(value, false, 50)); }
        }

        public byte[] Document
        {
            get { return _document; }
            set { ChangeProperty<byte[]>("Document", ref _document, value); }
        }

        public bool IsSilentAlert
        {
            get { return _isSilentAlert; }
            set { ChangeProperty<bool>("IsSilentAlert", ref _isSilentAlert, value); }
        }

		public string Remarks
		{
			get { return _remarks; }
			// Remarks go through FormatString with no extra arguments, and no rule in this class
			// checks them.
			set { ChangeProperty<string>("Remarks", ref _remarks, FormatString(value)); }
		}

		public bool IsActive
		{
			get { return _isActive; }
			set { ChangeProperty<bool>("IsActive", ref _isActive, value); }
		}
		
		public string UpdatedBy
		{
			get { return _updatedBy; }
			// Stored as given, without FormatString.
			set { ChangeProperty<string>("UpdatedBy", ref _updatedBy, value); }
		}
		
		public DateTime? UpdatedTimestampUTC
		{
			get { return _updatedTimestampUTC; }
			set { ChangeProperty<DateTime?>("UpdatedTimestampUTC", ref _updatedTimestampUTC, value); }
		}
		#endregion

		#region Utilities
        /// <summary>
        /// Shows only the document type and issuing country, so two entries that differ only in
        /// number or range print the same.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Doc Type: {0}, Issued By: {1}", _travelDocCode, _travelDocIssue);
        }
		#endregion
    }
}
