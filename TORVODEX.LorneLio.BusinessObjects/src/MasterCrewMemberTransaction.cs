using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a transaction record for Master Crew Members.
    /// </summary>
    public class MasterCrewMemberTransaction
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterCrewMemberTransaction"/> class.
        /// </summary>
        public MasterCrewMemberTransaction()
        {
            // ID stays Guid.Empty until one is assigned; the default carries no identity.
            this._id = Guid.Empty;
            this._carrierCode = String.Empty;
            this._countryEntity = String.Empty;
            // None marks a transaction whose type has not been set yet.
            this._transactionType = MasterCrewMemberSyncStatus.NotSet;
            // TransactionSeqNo is a Byte, so it can only hold 0 to 255.
            this._transactionSeqNo = 0;
            this._transactionBy = String.Empty;
            // The timestamp is taken when the object is built, not when it is saved. Callers that
            // want it left unset must assign null to it afterwards.
            this._transactionTimestampUTC = DateTime.UtcNow;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid ID
        {
            // Plain fields with no change tracking or formatting. Unlike the rule objects, values
            // are stored exactly as given.
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Gets or sets the crew member carrier.
        /// </summary>
        /// <value>
        /// The carrier.
        /// </value>
        public String CarrierCode
        {
            get { return this._carrierCode; }
            set { this._carrierCode = value; }
        }

        /// <summary>
        /// Gets or sets the crew member country entity.
        /// </summary>
        /// <value>
        /// The country entity.
        /// </value>
        public String CountryEntity
        {
            get { return this._countryEntity; }
            set { this._countryEntity = value; }
        }

        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>
        /// The type of the transaction.
        /// </value>
        public MasterCrewMemberSyncStatus TransactionType
        {
            get { return this._transactionType; }
            set { this._transactionType = value; }
        }

        /// <summary>
        /// Gets or sets the sequence no.
        /// </summary>
        /// <value>
        /// The transaction sequence no.
        /// </value>
        public Byte TransactionSeqNo
        {
            get { return this._transactionSeqNo; }
            set { this._transactionSeqNo = value; }
        }

        /// <summary>
        /// Gets or sets the transaction by.
        /// </summary>
        /// <value>
        /// The transaction by.
        /// </value>
        public String TransactionBy
        {
            get { return this._transactionBy; }
            set { this._transactionBy = value; }
        }

        /// <summary>
        /// Gets or sets the transaction timestamp UTC.
        /// </summary>
        /// <value>
        /// The transaction timestamp UTC.
        /// </value>
        public DateTime? TransactionTimestampUTC
        {
            get { return this._transactionTimestampUTC; }
            set { this._transactionTimestampUTC = value; }
        }

        #endregion

        #region Member Declarations

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        private Guid _id;

        /// <summary>
        /// Gets or sets the crew member carrier.
        /// </summary>
        /// <value>
        /// The carrier.
        /// </value>
        private String _carrierCode;

        /// <summary>
        /// Gets or sets the crew member country entity.
        /// </summary>
        /// <value>
        /// The country entity.
        /// </value>
        private String _countryEntity;

        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>
        /// The type of the transaction.
        /// </value>
        private MasterCrewMemberSyncStatus _transactionType;

        /// <summary>
        /// Gets or sets the sequence no.
        /// </summary>
        /// <value>
        /// The transaction sequence no.
        /// </value>
        private Byte _transactionSeqNo;

        /// <summary>
        /// Gets or sets the transaction by.
        /// </summary>
        /// <value>
        /// The transaction by.
        /// </value>
        private String _transactionBy;

        /// <summary>
        /// Gets or sets the transaction timestamp UTC.
        /// </summary>
        /// <value>
        /// The transaction timestamp UTC.
        /// </value>
        private DateTime? _transactionTimestampUTC;

        #endregion
    }
}
