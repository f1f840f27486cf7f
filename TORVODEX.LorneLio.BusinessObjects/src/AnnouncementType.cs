/*
 * Represents an announcement type tied to an owner type and, optionally, a carrier code. Property
 * setters go through ChangeProperty, and CreateValidationRules adds two checks to the base rules,
 * so a type needs a set owner type and a non-empty name. An empty carrier code marks the type as
 * shared across carriers: CarrierSelection shows it as a label, and
 * AnnouncementTypes.GetCarrierAnnouncementTypes uses it as a fallback.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AnnouncementType : BaseObject
    {
        #region Class Variables

        private Guid _id;
        private String _carrierCode;
        private AnnouncementOwnerType _ownerType;
        private String _name;
        private Boolean _isActive;
        
        #endregion // Class Variables

        #region Constructors

        public AnnouncementType()
            : base()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _ownerType = AnnouncementOwnerType.NotSet;
            _name = string.Empty;
            _isActive = false;
        }

        #endregion // Constructors

        #region Overrides

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            // This rule is keyed "Type" but tests the owner type field, so its message is reported
            // under that key.
            rules.Add(new SimpleValidationRule("Type", "Type is invalid", IsValidType));
            rules.Add(new SimpleValidationRule("Name", "Name is invalid", IsValidName));

            return rules;
        }

        public Boolean IsValidType()
        {
            return _ownerType != AnnouncementOwnerType.NotSet;
        }

        public Boolean IsValidName()
        {
            // Tests the stored value, which the Name setter has already passed through
            // FormatString.
            return !String.IsNullOrEmpty(_name);
        }

        #endregion // Overrides

        #region Class Properties
       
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

        public String CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty("CarrierCode", ref _carrierCode, value);
            }
        }

        public String CarrierSelection
        {
            // Null and empty codes both give the fixed label, so a shared type reads "*** ANY ***"
            // instead of a blank.
            get => !String.IsNullOrEmpty(_carrierCode)
                    ? _carrierCode
                    : "*** ANY ***";
        }

        public AnnouncementOwnerType OwnerType
        {
            get
            {
                return _ownerType;
            }
            set
            {
                ChangeProperty("OwnerType", ref _ownerType, value);
            }
        }

        [AuditTrail]
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The value goes through FormatString before ChangeProperty compares and stores
                // it, so the stored name can differ from the one assigned.
                ChangeProperty("Name", ref _name, FormatString(value, false, 100));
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
                ChangeProperty("IsActive", ref _isActive, value);
            }
        }

        #endregion // Class Properties
    }
}
