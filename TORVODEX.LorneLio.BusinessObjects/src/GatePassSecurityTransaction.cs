/*
 * Holds one security-vetting record for a gate pass: the country it applies to, the vetting
 * source, a response code, optional free-text instructions, an override marker and a UTC
 * timestamp. A VettingSecurityResponse can be attached after construction. Several read-only
 * properties derive from it: HasVettingResponse, the instruction fallback in Instructions, and
 * BoardStatus with its IsWarnBoardStatus shortcut. Most setters go through the base class's
 * ChangeProperty, while the attached response is assigned directly. Without an attached response,
 * BoardStatus is always Incomplete.
 */
using System;
using System.Xml.Serialization;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Both constructors leave ID as Guid.Empty and attach no response, so the identity and the
    /// response must be set through their properties.
    /// </summary>
    [Serializable]
    public class GatePassSecurityTransaction : BaseObject
    {
        #region Private Fields
        
        private Guid _id;
        private Guid _gatePassID;
        private string _countryEntity;
        private VetSource _source;
        private string _vettingResponseCode;
        private VettingSecurityResponse _vettingResponse;
        private string _instructions;
        private Boolean _isUnsolicitedMessageResponse;
        private string _overridenBy;
        /// <summary>
        /// The field is nullable, but both constructors fill it with the current UTC time. The
        /// collection's latest-wins queries order by this value, and a null sorts behind any set
        /// time.
        /// </summary>
        private DateTime? _timestampUTC;
        #endregion

        #region Constructor

        /// <summary>
        /// The timestamp defaults to the moment of construction, so loaded records must overwrite
        /// it or they will sort as the newest.
        /// </summary>
        public GatePassSecurityTransaction()
        {
            this._id = Guid.Empty;
            this._gatePassID = Guid.Empty;
            this._countryEntity = string.Empty;
            this._source = VetSource.NotSet;
            this._vettingResponseCode = string.Empty;
            this._vettingResponse = null;
            this._instructions = string.Empty;
            this._isUnsolicitedMessageResponse = false;
            this._overridenBy = string.Empty;
            this._timestampUTC = DateTime.UtcNow;
        }

        /// <summary>
        /// Arguments are stored as given, without null checks. A null country or code stays null
        /// instead of becoming empty as it does in the parameterless constructor.
        /// </summary>
        public GatePassSecurityTransaction(Guid gatePassID, string countryEntity, VetSource source, string vettingResponseCode, string instructions)
        {
            this._id = Guid.Empty;
            this._gatePassID = gatePassID;
            this._countryEntity = countryEntity;
            this._source = source;
            this._vettingResponseCode = vettingResponseCode;
            this._vettingResponse = null;
            this._instructions = instructions;
            this._isUnsolicitedMessageResponse = false;
            this._overridenBy = string.Empty;
            this._timestampUTC = DateTime.UtcNow;
        }
        #endregion

        #region Constructor Properties

        public Guid ID
        {
            get { return this._id; }
            // Every setter except VettingResponse passes its own property name as a string literal
            // to ChangeProperty, so keep each literal equal to the property name when renaming.
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        public Guid GatePassID
        {
            get { return this._gatePassID; }
            set { this.ChangeProperty("GatePassID", ref this._gatePassID, value); }
        }

        public string CountryEntity
        {
            get { return this._countryEntity; }
            set { this.ChangeProperty("CountryEntity", ref this._countryEntity, value); }
        }

        public VetSource Source
        {
            get { return this._source; }
            set { this.ChangeProperty("Source", ref this._source, value); }
        }

        public string VettingResponseCode
        {
            get { return this._vettingResponseCode; }
            set { this.ChangeProperty("VettingResponseCode", ref this._vettingResponseCode, value); }
        }

        /// <summary>
        /// This setter bypasses ChangeProperty, so attaching a response raises no change
        /// notification.
        /// </summary>
        public VettingSecurityResponse VettingResponse
        {
            get { return this._vettingResponse; }
            set { this._vettingResponse = value; }
        }

        public Boolean HasVettingResponse
        {
            // This reads the field directly, so it turns true as soon as VettingResponse is
            // assigned a non-null value.
            get { return this._vettingResponse != null; }
        }

        /// <summary>
        /// A stored instruction always wins. The response's instructions are used only when none is
        /// stored, and they come back wrapped in HTML markup with a heading line.
        /// </summary>
        public string Instructions
        {
            get
            {
                // A null or empty stored value falls through to the response. A stored value is
                // returned untrimmed and without the heading.
                if (!String.IsNullOrEmpty(this._instructions))
                    return this._instructions;

                var instructions = String.Empty;

                if (this.VettingResponse != null && !String.IsNullOrEmpty(this.VettingResponse.Instructions))
                    instructions = String.Format("<b><i>Vetting Instructions:</i></b>{0}{1}", Environment.NewLine, this.VettingResponse.Instructions);

                // With no response, or a response with empty instructions, this returns
                // String.Empty.
                return instructions.Trim();
            }
            set { this.ChangeProperty("Instructions", ref this._instructions, value); }
        }

        public Boolean IsUnsolicitedMessageResponse
        {
            get { return this._isUnsolicitedMessageResponse; }
            set { this.ChangeProperty("IsUnsolicitedMessageResponse", ref this._isUnsolicitedMessageResponse, value); }
        }

        public string OverridenBy
        {
            get { return this._overridenBy; }
            set { this.ChangeProperty("OverridenBy", ref this._overridenBy, value); }
        }

        /// <summary>
        /// Any non-empty OverridenBy value marks the transaction as overridden.
        /// </summary>
        public Boolean IsOverridenTransaction
        {
            get { return !string.IsNullOrEmpty(this._overridenBy); }
        }

        public DateTime? TimestampUTC
        {
            get { return this._timestampUTC; }
            set { this.ChangeProperty("TimestampUTC", ref this._timestampUTC, value); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A missing response, or one that is not clear to board, gives Incomplete. A Selectee that
        /// is clear to board gives Warn, and any other clear response gives Clear.
        /// </summary>
        public SecurityBoardStatus BoardStatus
        {
            get {
                var boardStatus = SecurityBoardStatus.Incomplete;

                // Example: a clear-to-board response with status Selectee gives Conditional, and a
                // clear one with any other status gives Cleared. A Selectee that is not clear to
                // board still gives Incomplete, because this check comes first.
                if (this.VettingResponse == null || !VettingResponse.IsClearToBoard)
                    boardStatus = SecurityBoardStatus.Incomplete;
                else if (this.VettingResponse.VettingStatus == VetResult.Selectee)
                    boardStatus = SecurityBoardStatus.Conditional;
                else if (this.VettingResponse.IsClearToBoard)
                    boardStatus = SecurityBoardStatus.Cleared;

                return boardStatus;
            }
        }

        /// <summary>
        /// Incomplete counts as a warning here, so this is false only for Clear.
        /// </summary>
        public Boolean IsWarnBoardStatus
        {
            get {
                var boardStatus = this.BoardStatus;
                return (boardStatus == SecurityBoardStatus.Conditional || boardStatus == SecurityBoardStatus.Incomplete);
            }
        }
        #endregion

        #region Overriden Methods

        public override string ToString()
        {
            // This reports the stored response code, not anything from the attached response, so a
            // record built without a code shows an empty value here.
            return string.Format("Gate Pass Security Tranasction - Country: {0}, Source: {1}, Vetting Response: {2}", this._countryEntity, this._source.ToString(), this._vettingResponseCode);
        }
        #endregion
    }
}
