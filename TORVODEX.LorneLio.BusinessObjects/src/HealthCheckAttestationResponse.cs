/*
 * Plain data record for one health check attestation response: an ID, a country entity, a caption
 * and description, eight boolean flags and a short sort order. Every setter hands its value to the
 * base class's ChangeProperty under the property's own name. No strings pass through FormatString
 * and no validation rules are added, so lengths and emptiness are not checked in this class.
 */
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckAttestationResponse : BaseObject
    {
        private System.Guid _id;
        private string _countryEntity;
        private string _caption;
        private string _description;
        private bool _isManualAttestation;
        private bool _isExempt;
        private bool _isVaccinated;
        private bool _isNegativeTest;
        private bool _isRecovered;
        private bool _isMinor;
        private bool _isClearToBoard;
        private bool _isActive;
        /// <summary>
        /// Sort order is stored as a 16-bit short; new instances start at 0.
        /// </summary>
        private short _order;

        /// <summary>
        /// Starts with Guid.Empty as ID, empty strings rather than null, every flag false and order
        /// 0.
        /// </summary>
        public HealthCheckAttestationResponse()
        {
            _id = System.Guid.Empty;
            _countryEntity = string.Empty;
            _caption = string.Empty;
            _description = string.Empty;
            _isManualAttestation = false;
            _isExempt = false;
            _isVaccinated = false;
            _isNegativeTest = false;
            _isRecovered = false;
            _isMinor = false;
            _isClearToBoard = false;
            _isActive = false;
            _order = 0;
        }

        public System.Guid ID
        {
            get { return _id; }
            // Nothing here generates an ID, so it stays Guid.Empty until a caller assigns one.
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            // Stored as given, untrimmed and without the 15-character limit that HealthCheckRule
            // applies to its own CountryEntity.
            set { ChangeProperty(nameof(CountryEntity), ref _countryEntity, value); }
        }

        public string Caption
        {
            get { return _caption; }
            set { ChangeProperty(nameof(Caption), ref _caption, value); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty(nameof(Description), ref _description, value); }
        }

        public bool IsManualAttestation
        {
            get { return _isManualAttestation; }
            set { ChangeProperty(nameof(IsManualAttestation), ref _isManualAttestation, value); }
        }

        public bool IsExempt
        {
            get { return _isExempt; }
            set { ChangeProperty(nameof(IsExempt), ref _isExempt, value); }
        }

        public bool IsVaccinated
        {
            get { return _isVaccinated; }
            set { ChangeProperty(nameof(IsVaccinated), ref _isVaccinated, value); }
        }

        public bool IsNegativeTest
        {
            get { return _isNegativeTest; }
            set { ChangeProperty(nameof(IsNegativeTest), ref _isNegativeTest, value); }
        }

        public bool IsRecovered
        {
            get { return _isRecovered; }
            set { ChangeProperty(nameof(IsRecovered), ref _isRecovered, value); }
        }

        public bool IsMinor
        {
            get { return _isMinor; }
            set { ChangeProperty(nameof(IsMinor), ref _isMinor, value); }
        }

        public bool IsClearToBoard
        {
            get { return _isClearToBoard; }
            // IsClearToBoard is an independent flag; nothing in this class derives it from the
            // other flags.
            set { ChangeProperty(nameof(IsClearToBoard), ref _isClearToBoard, value); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty(nameof(IsActive), ref _isActive, value); }
        }

        public short Order
        {
            get { return _order; }
            set { ChangeProperty(nameof(Order), ref _order, value); }
        }
    }
}
