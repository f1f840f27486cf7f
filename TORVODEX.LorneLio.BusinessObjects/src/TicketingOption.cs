/*
 * Describes one ticketing option: a name, a type, a display sort order, an optional image, an
 * active flag, and created/updated user and UTC timestamp fields. Every setter goes through
 * ChangeProperty. The string setters first pass the value through the inherited FormatString with
 * a length argument: 30 for Name, 20 for the user fields. Validation adds a name-pattern rule and
 * a rule that the type is not NotSet. TypeDescription is derived from the type on read.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class TicketingOption : BaseObject
    {
        #region variables

        private Guid _id;
        private string _name;
        private TicketingType _type;
        private byte _sortOrder;
        private byte[] _image;
        private bool _isActive;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;

        #endregion variables

        #region constructors

        public TicketingOption()
        {
            // Timestamps start null and IsActive false. The empty Name fails IsValidName, since
            // the pattern needs at least one character.
            _id = default;
            _name = string.Empty;
            _type = default;
            _sortOrder = 0;
            _image = null;
            _isActive = default;
            _createdBy = string.Empty;
            _createdTimestampUTC = default;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = default;
        }

        #endregion constructors

        #region rules

        /// <summary>
        /// Create validation rules
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            // nameof keeps the rule keys matched to the property names if they are renamed.
            rules.Add(new SimpleValidationRule(nameof(Name), "Name is required", IsValidName));
            rules.Add(new SimpleValidationRule(nameof(Type), "Type is invalid", IsValidType));

            return rules;
        }

        public bool IsValidName()
        {
            // The whole name must be 1 to 20 characters drawn from uppercase A–Z, digits,
            // whitespace and ( ) / - & ' . The match is case-sensitive, so "GATE 1 (A)" passes and
            // "Gate 1" fails. Any name over 20 characters fails, even though the setter passes 30
            // to FormatString.
            return Regex.IsMatch(_name, @"^([A-Z0-9\(\)\/\-\&'\.\s]{1,20})$");
        }

        public bool IsValidType()
        {
            // NotSet is the only type value this rule rejects.
            return _type != TicketingType.NotSet;
        }

        #endregion rules

        #region properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        [AuditTrail]
        public string Name
        {
            get { return _name; }
            set { ChangeProperty(nameof(Name), ref _name, FormatString(value, false, 30)); }
        }

        [AuditTrail]
        public TicketingType Type
        {
            get { return _type; }
            set { ChangeProperty(nameof(Type), ref _type, value); }
        }

        public string TypeDescription
        {
            // Read-only and unaudited. The text comes from the GetDescription extension on the
            // enum value.
            get { return _type.GetDescription(); }
        }

        [AuditTrail]
        public byte SortOrder
        {
            get { return _sortOrder; }
            // A byte, so 0–255. TicketingOptions treats it as a 1-based rank within the list.
            set { ChangeProperty(nameof(SortOrder), ref _sortOrder, value); }
        }

        [AuditTrail]
        public byte[] Image
        {
            get { return _image; }
            set { ChangeProperty(nameof(Image), ref _image, value); }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty(nameof(IsActive), ref _isActive, value); }
        }

        [AuditTrail]
        public string CreatedBy
        {
            get { return _createdBy; }
            // The updated-by setter below uses the same 20 limit.
            set { ChangeProperty(nameof(CreatedBy), ref _createdBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty(nameof(CreatedTimestampUTC), ref _createdTimestampUTC, value); }
        }

        [AuditTrail]
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { ChangeProperty(nameof(UpdatedBy), ref _updatedBy, FormatString(value, false, 20)); }
        }

        [AuditTrail]
        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { ChangeProperty(nameof(UpdatedTimestampUTC), ref _updatedTimestampUTC, value); }
        }

        #endregion properties
    }
}
