using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a data object for the Ofac code item.
    /// </summary>
    [Serializable]
    public class OfacCode : BaseObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OfacCode"/> class.
        /// </summary>
        public OfacCode()
        {
            // Empty origin and destination codes act as wildcards in
            // OfacCodes.GetOfacsByFlightRouting.
            this._id = Guid.Empty;
            this._originCountryCode = String.Empty;
            this._destinationCountryCode = String.Empty;
            this._code = String.Empty;
            this._name = String.Empty;
            this._description = String.Empty;
            // New codes start inactive, so the active filters exclude them until IsActive is set.
            this._isActive = false;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Creates the validation rules.
        /// </summary>
        /// <returns></returns>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var rules = base.CreateValidationRules();

            // Only Code and Name are validated. The route country codes may stay empty.
            rules.Add(new SimpleValidationRule("Code", "Code is required", IsValidCode));
            rules.Add(new SimpleValidationRule("Name", "Name is required", IsValidName));

            return rules;
        }

        /// <summary>
        /// Determines whether [is valid Code].
        /// </summary>
        /// <returns></returns>
        public Boolean IsValidCode()
        {
            return !String.IsNullOrEmpty(this._code);
        }

        /// <summary>
        /// Determines whether [is valid Name].
        /// </summary>
        /// <returns></returns>
        public Boolean IsValidName()
        {
            return !String.IsNullOrEmpty(this._name);
        }

        #endregion

        #region Properties

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid ID
        {
            get { return this._id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the origin country code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public String OriginCountryCode
        {
            get { return this._originCountryCode; }
            // Formatted with a length argument of 3, the same as DestinationCountryCode.
            set { this.ChangeProperty("OriginCountryCode", ref this._originCountryCode, FormatString(value, true, 3)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the destination country code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public String DestinationCountryCode
        {
            get { return this._destinationCountryCode; }
            set { this.ChangeProperty("DestinationCountryCode", ref this._destinationCountryCode, FormatString(value, true, 3)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public String Code
        {
            get { return this._code; }
            // Code is formatted with a length argument of 4.
            set { this.ChangeProperty("Code", ref this._code, FormatString(value, true, 4)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public String Name
        {
            get { return this._name; }
            set { this.ChangeProperty("Name", ref this._name, FormatString(value, false, 100)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public String Description
        {
            get { return this._description; }
            set { this.ChangeProperty("Description", ref this._description, FormatString(value, false, 500)); }
        }

        [AuditTrailAttribute()]
        /// <summary>
        /// Gets or sets the is active flag.
        /// </summary>
        /// <value>
        /// The is active flag.
        /// </value>
        public Boolean IsActive
        {
            get { return this._isActive; }
            set { this.ChangeProperty("IsActive", ref this._isActive, value); }
        }

        #endregion

        /// <summary>
        /// Overrides the ToString method.
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // Returns an empty string unless both code and name are set, so an incomplete item
            // displays blank.
            if (!String.IsNullOrEmpty(this._code) && !String.IsNullOrEmpty(this._name))
            {
                return String.Format("{0} - {1}", this._code, this._name);
            }
            return String.Empty;
        }

        #region Member Declarations

        private Guid _id;
        private String _originCountryCode;
        private String _destinationCountryCode;
        private String _code;
        private String _name;
        private String _description;
        private Boolean _isActive;

        #endregion
    }
}
