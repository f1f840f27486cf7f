/*
 * Holds one remark on a flight segment, flagged external or internal, with a soft-delete flag and
 * who-and-when fields for creation and update. Changes to settable properties go through the base
 * class's ChangeProperty, and every settable property except ID carries the AuditTrail attribute.
 * MarkDeleted and MarkUndeleted stamp the current user and UTC time before flipping the deleted
 * flag. WebServiceUpdate copies the editable values from another remark. The only validation rule
 * added here requires non-empty remark text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;
using TORVODEX.LorneLio.DTOs;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a typical flight remark that can be external or internal.
    /// </summary>
    [Serializable]
    public class FlightRemark : BaseObject
    {
        #region Constructors
        /// <summary>
        /// Starts as an internal, non-deleted remark with empty IDs, segment 0, empty text and no
        /// timestamps, so a new remark fails the remark-text rule until text is set.
        /// </summary>
        public FlightRemark()
            : base()
        {
            this._id = Guid.Empty;
            this._flightID = Guid.Empty;
            this._flightSegmentNo = 0;
            this._isExternal = false;
            this._remark = string.Empty;
            this._isDeleted = false;
            this._createdBy = string.Empty;
            this._createdTimestampUTC = null;
            this._updatedBy = string.Empty;
            this._updatedTimestampUTC = null;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Appends to the base rules rather than replacing them, so base checks still run alongside
        /// the remark-text rule.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("Remark", "Remark is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidRemark)));
            return rules;
        }
        public bool IsValidRemark()
        {
            // Whitespace-only text passes; only null or empty text fails.
            return (!string.IsNullOrEmpty(this._remark));
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// System ID.
        /// </summary>
        public Guid ID
        {
            get { return this._id; }
            set
            { this.ChangeProperty<Guid>("ID", ref this._id, value); }
        }
        /// <summary>
        /// Flight ID.
        /// </summary>
        [AuditTrail()]
        public Guid FlightID
        {
            get { return this._flightID; }
            set
            { this.ChangeProperty<Guid>("FlightID", ref this._flightID, value); }
        }
        /// <summary>
        /// Flight Segment No (1-based).
        /// </summary>
        [AuditTrail()]
        public byte FlightSegmentNo
        {
            get { return this._flightSegmentNo; }
            set
            { this.ChangeProperty<byte>("FlightSegmentNo", ref this._flightSegmentNo, value); }
        }
        /// <summary>
        /// Remark Type is External.
        /// </summary>
        [AuditTrail()]
        public bool IsExternal
        {
            get { return this._isExternal; }
            set
            { this.ChangeProperty<bool>("IsExternal", ref this._isExternal, value); }
        }
        /// <summary>
        /// Indicates whether this remark type is Internal.
        /// </summary>
        public bool IsInternal
        {
            // Derived from IsExternal, so there is no separate internal flag to keep in step;
            // setting IsExternal to false makes this true.
            get { return !this._isExternal; }
        }
        /// <summary>
        /// Flight Remark.
        /// </summary>
        [AuditTrail()]
        public string Remark
        {
            get { return this._remark; }
            set
            { this.ChangeProperty<string>("Remark", ref this._remark, value); }
        }
        /// <summary>
        /// Indicates whether this remark is deleted.
        /// </summary>
        [AuditTrail()]
        public bool IsDeleted
        {
            get { return this._isDeleted; }
            set
            { this.ChangeProperty<bool>("IsDeleted", ref this._isDeleted, value); }
        }
        /// <summary>
        /// Created by user.
        /// </summary>
        [AuditTrail()]
        public string CreatedBy
        {
            get { return this._createdBy; }
            set
            { this.ChangeProperty<string>("CreatedBy", ref this._createdBy, value); }
        }
        /// <summary>
        /// Created Timestamp (UTC).
        /// </summary>
        [AuditTrail()]
        public DateTime? CreatedTimestampUTC
        {
            get { return this._createdTimestampUTC; }
            set
            { this.ChangeProperty<DateTime?>("CreatedTimestampUTC", ref this._createdTimestampUTC, value); }
        }
        /// <summary>
        /// Updated by user.
        /// </summary>
        [AuditTrail()]
        public string UpdatedBy
        {
            get { return this._updatedBy; }
            set
            { this.ChangeProperty<string>("UpdatedBy", ref this._updatedBy, value); }
        }
        /// <summary>
        /// Updated Timestamp (UTC).
        /// </summary>
        [AuditTrail()]
        public DateTime? UpdatedTimestampUTC
        {
            get { return this._updatedTimestampUTC; }
            set
            { this.ChangeProperty<DateTime?>("UpdatedTimestampUTC", ref this._updatedTimestampUTC, value); }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Marks/Updates the remark as deleted.
        /// </summary>
        public void MarkDeleted()
        {
            // The audit fields are set before the flag, and all three go through their properties,
            // so each change passes through ChangeProperty.
            this.UpdatedBy = ContextHelper.ApplicationUsername;
            this.UpdatedTimestampUTC = DateTime.UtcNow;
            this.IsDeleted = true;
        }
        /// <summary>
        /// Marks/Updates the remark as undeleted.
        /// </summary>
        public void MarkUndeleted()
        {
            // Mirrors MarkDeleted; calling it on a remark that was never deleted still overwrites
            // UpdatedBy and UpdatedTimestampUTC.
            this.UpdatedBy = ContextHelper.ApplicationUsername;
            this.UpdatedTimestampUTC = DateTime.UtcNow;
            this.IsDeleted = false;
        }
        /// <summary>
        /// Updates this remark with values from a given remark.
        /// </summary>
        /// <param name="flightRemark">The given remark we need to update from.</param>
        public void WebServiceUpdate(FlightRemark flightRemark)
        {
            // Copies type, text, deleted flag and both user names, but not ID, FlightID,
            // FlightSegmentNo or either timestamp, so this remark keeps its identity and times; a
            // null argument throws NullReferenceException here.
            this.IsExternal = flightRemark.IsExternal;
            this.Remark = flightRemark.Remark;
            this.IsDeleted = flightRemark.IsDeleted;
            this.CreatedBy = flightRemark.CreatedBy;
            this.UpdatedBy = flightRemark.UpdatedBy;
        }
        #endregion Public Methods

        #region Member Variables
        private Guid _id;
        private Guid _flightID;
        private byte _flightSegmentNo;
        private bool _isExternal;
        private string _remark;
        private bool _isDeleted;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        #endregion Member Variables
    }
}
