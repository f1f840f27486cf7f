/*
 * Holds one seat ancillary charge with the same name, description, category, fare class, SSR,
 * amount and active-date fields as the miscellaneous charge, plus a seat type ID with an optional
 * loaded AircraftSeatType, a seat location and a travel class ID. Tracked properties go through
 * ChangeProperty, the text ones first through FormatString, while Category and AircraftSeatType
 * are plain field writes. CreateValidationRules adds five checks to the base list, one of which
 * accepts either a seat type or a travel class. AncillarySeatCharges holds these objects and looks
 * them up by charge ID or seat type ID.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AncillarySeatCharge : BaseObject
    {
        private Guid _id;
        /// <summary>
        /// _categoryID is what validation and the collection's category lookup use; _category holds
        /// the loaded object and may stay null.
        /// </summary>
        private Guid _categoryID;
        private AncillaryChargeCategory _category;
        private string _chargeName;
        private string _description;
        private string _applicableFareClasses;
        private string _excludedFareClasses;
        private string _applicableSSRs;
        private string _excludedSSRs;
        /// <summary>
        /// The seat type is identified by _aircraftSeatTypeID; _aircraftSeatType is only the loaded
        /// object and is not checked by validation.
        /// </summary>
        private Guid _aircraftSeatTypeID;
        private AircraftSeatType _aircraftSeatType;
        private Enums.AircraftSeatLocation _seatLocation;
        /// <summary>
        /// Either this or _aircraftSeatTypeID must be non-empty for IsValidSeatType to pass.
        /// </summary>
        private Guid _travelClassID;
        private decimal _amount;
        private Boolean _isActive;
        private DateTime? _activeStartDate;
        private DateTime? _activeEndDate;
        
        #region Constructors & Dispose

        /// <summary>
        /// Strings start empty rather than null and every ID starts as Guid.Empty, so a new object
        /// fails the name, description, category and seat type checks until those are set.
        /// </summary>
        public AncillarySeatCharge()
        {
            _id = Guid.Empty;
            _categoryID = Guid.Empty;
            _category= null; 
            _chargeName = String.Empty;
            _description = String.Empty;
            _applicableFareClasses = String.Empty;
            _excludedFareClasses = String.Empty;
            _applicableSSRs = String.Empty;
            _excludedSSRs = String.Empty;
            _aircraftSeatTypeID = Guid.Empty;
            _aircraftSeatType = null;
            // Starts at the underlying value 0 of the seat location enum.
            _seatLocation = 0;
            _travelClassID = Guid.Empty;
            _amount = 0;
            _isActive = false;
            _activeStartDate = null;
            _activeEndDate = null;
        }
        #endregion

        #region Rule

        /// <summary>
        /// Initializes validation rules for this business object.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // The base list is extended, so any rules BaseObject returns stay in force next to
            // these five.
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("ChargeName", "Charge Name is required", IsValidChargeName));
            rules.Add(new SimpleValidationRule("CategoryID", "Category is required", IsValidCategory));
            rules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));
            // One rule covers two fields, reporting under the name "SeatType" when both the seat
            // type ID and the travel class ID are empty.
            rules.Add(new SimpleValidationRule("SeatType", "Seat Type or Travel Class is required", IsValidSeatType));
            rules.Add(new SimpleValidationRule("Amount", "Charge Amount is required", IsValidAmount));
            return rules;
        }

        /// <summary>
        /// IsValidChargeName
        /// </summary>
        public Boolean IsValidChargeName()
        {
            // Checks the stored field, the value after FormatString, not the raw text given to the
            // setter.
            return !String.IsNullOrEmpty(_chargeName);
        }

        /// <summary>
        /// IsValidCategory
        /// </summary>
        public Boolean IsValidCategory()
        {
            // A loaded Category alone does not pass; only a non-empty CategoryID does.
            return _categoryID != Guid.Empty;
        }

        /// <summary>
        /// IsValidDescription
        /// </summary>
        public Boolean IsValidDescription()
        {
            return !String.IsNullOrEmpty(_description);
        }

        /// <summary>
        /// IsValidSeatType
        /// </summary>
        public Boolean IsValidSeatType()
        {
            // Passes if either ID is set: empty seat type with a set travel class passes, and both
            // empty fails.
            return _aircraftSeatTypeID != Guid.Empty || _travelClassID != Guid.Empty;
        }
        

        /// <summary>
        /// IsValidAmount
        /// </summary>
        public Boolean IsValidAmount()
        {
            // Any amount above -1 passes, so 0 and -0.5 are accepted while -1 is not.
            return _amount > -1;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ID
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        /// <summary>
        /// CategoryID
        /// </summary>
        public Guid CategoryID
        {
            get { return _categoryID; }
            set { ChangeProperty("CategoryID", ref _categoryID, value); }
        }

        /// <summary>
        /// Category
        /// </summary>
        public AncillaryChargeCategory Category
        {
            get { return _category; }
            // Written straight to the field without ChangeProperty or AuditTrail;
            // SetChargeCategories in the collection fills it by CategoryID.
            set { _category = value; }
        }

        /// <summary>
        /// ChargeName
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ChargeName
        {
            get
            {
                return _chargeName;
            }
            set
            {
                // The name goes through FormatString with false and 50, the description with false
                // and 200, and the fare class and SSR lists with true and 30 or 60.
                ChangeProperty("ChargeName", ref _chargeName, FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                ChangeProperty("Description", ref _description, FormatString(value, false, 200));
            }
        }

        /// <summary>
        /// ApplicableFareClasses
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ApplicableFareClasses
        {
            get { return _applicableFareClasses; }
            set { ChangeProperty("ApplicableFareClasses", ref _applicableFareClasses, FormatString(value, true, 30)); }
        }

        /// <summary>
        /// ExcludedFareClasses
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ExcludedFareClasses
        {
            get { return _excludedFareClasses; }
            set { ChangeProperty("ExcludedFareClasses", ref _excludedFareClasses, FormatString(value, true, 30)); }
        }

        /// <summary>
        /// ApplicableSSRs
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ApplicableSSRs
        {
            get { return _applicableSSRs; }
            set { ChangeProperty("ApplicableSSRs", ref _applicableSSRs, FormatString(value, true, 60)); }
        }

        /// <summary>
        /// ExcludedSSRs
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public string ExcludedSSRs
        {
            get { return _excludedSSRs; }
            set { ChangeProperty("ExcludedSSRs", ref _excludedSSRs, FormatString(value, true, 60)); }
        }         

        /// <summary>
        /// AircraftSeatTypeID
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public Guid AircraftSeatTypeID
        {
            get { return _aircraftSeatTypeID; }
            // GetSeatChargeBySeatTypeID in the collection matches on this value.
            set { ChangeProperty("AircraftSeatTypeID", ref _aircraftSeatTypeID, value); }
        }

        /// <summary>
        /// AircraftSeatType
        /// </summary>
        public AircraftSeatType AircraftSeatType
        {
            get { return _aircraftSeatType; }
            // Like Category, a plain field write with no ChangeProperty call.
            set { _aircraftSeatType = value; }
        }

        /// <summary>
        /// SeatLocation
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public Enums.AircraftSeatLocation SeatLocation
        {
            get { return _seatLocation; }
            set { ChangeProperty("SeatLocation", ref _seatLocation, value); }
        }

        /// <summary>
        /// TravelClassID
        /// </summary>
        public Guid TravelClassID
        {
            get { return _travelClassID; }
            // Tracked through ChangeProperty but, unlike AircraftSeatTypeID, it carries no
            // AuditTrail attribute.
            set { ChangeProperty("TravelClassID", ref _travelClassID, value); }
        }        

        /// <summary>
        /// Amount
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public decimal Amount
        {
            get { return _amount; }
            set { ChangeProperty("Amount", ref _amount, value); }
        }

        /// <summary>
        /// IsActive
        /// </summary>
        [Shared.Attributes.AuditTrail()]
        public Boolean IsActive
        {
            get { return _isActive; }
            // The flag is stored independently of the active dates.
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }


        /// <summary>
        /// ActiveStartDate
        /// </summary>
        public DateTime? ActiveStartDate
        {
            get { return _activeStartDate; }
            // Neither active date carries the AuditTrail attribute.
            set { ChangeProperty("ActiveStartDate", ref _activeStartDate, value); }
        }

        /// <summary>
        /// ActiveEndDate
        /// </summary>
        public DateTime? ActiveEndDate
        {
            get { return _activeEndDate; }
            set { ChangeProperty("ActiveEndDate", ref _activeEndDate, value); }
        }
        #endregion
    }
}
