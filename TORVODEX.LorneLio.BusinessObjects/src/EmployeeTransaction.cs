/*
 * Plain data holder for one employee sync transaction, recording its carrier, country entity,
 * kind, sequence number, author and UTC time. It exposes them through get/set properties that do
 * no checks.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class EmployeeTransaction
    {
        #region Variables
        private Guid _id;
        private string _carrierCode;
        private string _countryEntity;
        private EmployeeSyncStatus _transactionType;
        private byte _transactionSeqNo;
        private string _transactionBy;
        private DateTime? _transactionTimestampUTC;
        #endregion

        #region Constructors
        /// <summary>
        /// These defaults mark an unset transaction: an empty ID and strings, a NotSet type and
        /// sequence 0. The timestamp is taken from the clock at construction rather than left null.
        /// </summary>
        public EmployeeTransaction()
        {
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _countryEntity = string.Empty;
            _transactionType = EmployeeSyncStatus.NotSet;
            _transactionSeqNo = 0;
            _transactionBy = string.Empty;
            _transactionTimestampUTC = DateTime.UtcNow;
        }
        #endregion

        #region Properties
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public EmployeeSyncStatus TransactionType
        {
            get { return _transactionType; }
            set { _transactionType = value; }
        }

        /// <summary>
        /// It is stored as a byte, so the values run from 0 to 255.
        /// </summary>
        public byte TransactionSeqNo
        {
            get { return _transactionSeqNo; }
            set { _transactionSeqNo = value; }
        }

        public string TransactionBy
        {
            get { return _transactionBy; }
            set { _transactionBy = value; }
        }

        public DateTime? TransactionTimestampUTC
        {
            get { return _transactionTimestampUTC; }
            set { _transactionTimestampUTC = value; }
        }
        #endregion
    }
}
