/*
 * Holds one ticket extra charge: its category, name, description, include and exclude lists of
 * fare classes and SSRs, ticket type, ticketing option, amount and active window. Each value
 * setter passes the new value to the base ChangeProperty, and the string setters first pass it
 * through FormatString with a length argument. The Category and TicketingOption references are
 * plain fields that no setter links to their IDs. CreateValidationRules adds six rules, each tied
 * to an IsValid method that reads one backing field, so validation reflects whatever the setters
 * last stored.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using LorneLioEnums = TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A ticket extra charge. Each audited property is recorded in the audit trail when changed
    /// through ChangeProperty.
    /// </summary>
    [Serializable]
    public class AncillaryTicketCharge : BaseObject
    {
        #region Class Variables

        /// <summary>
        /// None of the rules added here check the ID, so an empty Guid passes them.
        /// </summary>
        private Guid _id;
        private Guid _categoryID;
        private AncillaryChargeCategory _category;
        private String _chargeName;
        private String _description;
        /// <summary>
        /// The four list fields each hold one string as FormatString returns it. Nothing here
        /// splits or checks them, and no rule requires them, so they may stay empty.
        /// </summary>
        private String _applicableFareClasses;
        private String _excludedFareClasses;
        private String _applicableSSRs;
        private String _excludedSSRs;
        private LorneLioEnums.TicketingType _ticketType;
        private Guid _ticketingOptionID;
        private TicketingOption _ticketingOption;
        /// <summary>
        /// Decimal, so amounts compare without floating point rounding. IsValidAmount is the only
        /// rule added here that reads it.
        /// </summary>
        private Decimal _amount;
        private Boolean _isActive;
        /// <summary>
        /// No rule added here compares the two dates with each other, so an end date before the
        /// start date still validates.
        /// </summary>
        private DateTime? _activeStartDate;
        private DateTime? _activeEndDate;

        #endregion // Class Variables

        #region Constructors

        /// <summary>
        /// Defaults leave the charge inactive, with no category or ticketing option and a zero
        /// amount. So a new instance fails the category, text and ticketing option rules until
        /// those are set.
        /// </summary>
        public AncillaryTicketCharge()
            : base()
        {
            // Every string starts as String.Empty rather than null, so the IsNullOrEmpty checks
            // read a non-null value before any setter runs.
            _id = Guid.Empty;
            _categoryID = Guid.Empty;
            _category = null;
            _chargeName = String.Empty;
            _description = String.Empty;
            _applicableFareClasses = String.Empty;
            _excludedFareClasses = String.Empty;
            _applicableSSRs = String.Empty;
            _excludedSSRs = String.Empty;
            // Defaults to Ticket rather than None, so the ticket type rule passes on a new
            // instance.
            _ticketType = LorneLioEnums.TicketingType.Ticket;
            _ticketingOptionID = Guid.Empty;
            _ticketingOption = null;
            // 0 > -1, so the amount rule already passes on a new instance.
            _amount = 0;
            _isActive = false;
            _activeStartDate = null;
            _activeEndDate = null;
        }

        #endregion // Constructors

        #region Overrides

        /// <summary>
        /// Adds the charge-specific rules after the base rules. Each rule is keyed by the property
        /// name it reports against.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            // The IsValid methods are passed as delegates bound to this instance, so each reads
            // its field when the rule invokes it, not when this list is built.
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("ChargeName", "Charge Name is required", IsValidChargeName));
            rules.Add(new SimpleValidationRule("CategoryID", "Category is required", IsValidCategory));
            rules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));
            // Because the constructor sets Ticket, this rule fails only after TicketType is later
            // set to NotSet.
            rules.Add(new SimpleValidationRule("TicketType", "Ticket Type is required", IsValidTicketType));
            rules.Add(new SimpleValidationRule("TicketingOptionID", "Ticketing Option is required", IsValidTicketingOption));
            // The message says required, but the check is a lower bound; see IsValidAmount.
            rules.Add(new SimpleValidationRule("Amount", "Charge Amount is required", IsValidAmount));
            return rules;
        }

        /// <summary>
        /// Public, so a caller can test one rule directly without running the whole rule list.
        /// </summary>
        public Boolean IsValidChargeName()
        {
            // Only null and "" fail, so a name of a single space passes.
            return !String.IsNullOrEmpty(_chargeName);
        }

        public Boolean IsValidCategory()
        {
            // An empty Guid counts as no category, so only a set ID passes.
            return _categoryID != Guid.Empty;
        }

        public Boolean IsValidDescription()
        {
            return !String.IsNullOrEmpty(_description);
        }

        /// <summary>
        /// The comparison is against NotSet, so every other member, Ticket included, passes.
        /// </summary>
        public Boolean IsValidTicketType()
        {
            // None is the only ticket type that fails.
            return _ticketType != LorneLioEnums.TicketingType.NotSet;
        }

        /// <summary>
        /// Checks only the ID, so a TicketingOption object assigned without setting
        /// TicketingOptionID still fails this rule.
        /// </summary>
        public Boolean IsValidTicketingOption()
        {
            return _ticketingOptionID != Guid.Empty;
        }

        /// <summary>
        /// The test is strictly greater than -1, so for example -0.5 passes and -1 fails.
        /// </summary>
        public Boolean IsValidAmount()
        {
            // Zero passes, so a free charge is valid.
            return _amount > -1;
        }

        #endregion // Overrides

        #region Class Properties

        /// <summary>
        /// ID goes through ChangeProperty but has no AuditTrail attribute, unlike the other
        /// properties that use ChangeProperty.
        /// </summary>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        [AuditTrail]
        public Guid CategoryID
        {
            get
            {
                return _categoryID;
            }
            set
            {
                ChangeProperty("CategoryID", ref _categoryID, value);
            }
        }

        /// <summary>
        /// Not tracked or audited. Setting it does not change CategoryID, so the two can disagree
        /// until both are set.
        /// </summary>
        public AncillaryChargeCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }

        [AuditTrail]
        public String ChargeName
        {
            get
            {
                return _chargeName;
            }
            set
            {
                // The setter stores FormatString's result, with 50 as the length argument, rather
                // than the raw value. Description does the same with 200.
                ChangeProperty("ChargeName", ref _chargeName, FormatString(value, false, 50));
            }
        }

        [AuditTrail]
        public String Description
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

        [AuditTrail]
        public String ApplicableFareClasses
        {
            get
            {
                return _applicableFareClasses;
            }
            set
            {
                // The fare class lists share a 30 character limit. The SSR lists below allow 60.
                ChangeProperty("ApplicableFareClasses", ref _applicableFareClasses, FormatString(value, true, 30));
            }
        }

        [AuditTrail]
        public String ExcludedFareClasses
        {
            get
            {
                return _excludedFareClasses;
            }
            set
            {
                ChangeProperty("ExcludedFareClasses", ref _excludedFareClasses, FormatString(value, true, 30));
            }
        }

        [AuditTrail]
        public String ApplicableSSRs
        {
            get
            {
                return _applicableSSRs;
            }
            set
            {
                ChangeProperty("ApplicableSSRs", ref _applicableSSRs, FormatString(value, true, 60));
            }
        }

        [AuditTrail]
        public String ExcludedSSRs
        {
            get
            {
                return _excludedSSRs;
            }
            set
            {
                ChangeProperty("ExcludedSSRs", ref _excludedSSRs, FormatString(value, true, 60));
            }
        }

        [AuditTrail]
        public LorneLioEnums.TicketingType TicketType
        {
            get
            {
                return _ticketType;
            }
            set
            {
                ChangeProperty("TicketType", ref _ticketType, value);
            }
        }

        [AuditTrail]
        public Guid TicketingOptionID
        {
            get
            {
                return _ticketingOptionID;
            }
            set
            {
                ChangeProperty("TicketingOptionID", ref _ticketingOptionID, value);
            }
        }

        /// <summary>
        /// Not tracked or audited, and independent of TicketingOptionID.
        /// </summary>
        public TicketingOption TicketingOption
        {
            get
            {
                return _ticketingOption;
            }
            set
            {
                _ticketingOption = value;
            }
        }

        [AuditTrail]
        public Decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                // Any decimal is accepted here. The lower bound is applied only when the Amount
                // rule is evaluated.
                ChangeProperty("Amount", ref _amount, value);
            }
        }

        [AuditTrail]
        public Boolean IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // IsActive is stored on its own, and nothing here derives it from ActiveStartDate
                // or ActiveEndDate or checks it against them.
                ChangeProperty("IsActive", ref _isActive, value);
            }
        }

        [AuditTrail]
        public DateTime? ActiveStartDate
        {
            get
            {
                return _activeStartDate;
            }
            set
            {
                ChangeProperty("ActiveStartDate", ref _activeStartDate, value);
            }
        }

        [AuditTrail]
        public DateTime? ActiveEndDate
        {
            get
            {
                return _activeEndDate;
            }
            set
            {
                // The nullable value goes to ChangeProperty as is, so assigning null clears the
                // end date through the same path as any other change.
                ChangeProperty("ActiveEndDate", ref _activeEndDate, value);
            }
        }
               
        #endregion // Class Properties
    }
}
