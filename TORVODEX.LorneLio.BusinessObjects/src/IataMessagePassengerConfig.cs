/*
 * Records which IATA passenger message types are sent for a carrier and an optional origin and
 * destination airport, and the recipient addresses for each type. Each message type is a pair of
 * members: a Has flag and an address string, which start as false and empty, so a new config has
 * every type off. Every setter calls ChangeProperty with its own property name. The carrier and
 * airport codes pass through FormatString with the arguments true and 3, and each address string
 * uses false and 100. When both origin and destination are empty, the entry is carrier-wide, and
 * IataMessagePassengerConfigs.GetConfigsByItinerary searches for such entries separately.
 */
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessagePassengerConfig : BaseObject
    {
        #region Member Variables

        private Guid _id;
        /// <summary>
        /// Carrier, origin and destination are the keys that IataMessagePassengerConfigs matches
        /// on. Either airport may be left empty.
        /// </summary>
        private string _carrier;
        private string _originAirport;
        private string _destinationAirport;
        /// <summary>
        /// Each Has flag below is paired with the address field after it. The flag and the
        /// addresses are stored independently: turning a flag off does not clear its addresses, and
        /// turning it on does not require any.
        /// </summary>
        private bool _hasPNL;
        private string _pnlRecipientAddresses;
        private bool _hasPRL;
        private string _prlRecipientAddresses;
        private bool _hasPFS;
        private string _pfsRecipientAddresses;
        private bool _hasPIL;
        private string _pilRecipientAddresses;
        private bool _hasSOM;
        private string _somRecipientAddresses;
        private bool _hasSPM;
        private string _spmRecipientAddresses;
        private bool _hasTPM;
        private string _tpmRecipientAddresses;
        private bool _hasPTM;
        private string _ptmRecipientAddresses;
        private bool _hasPSM;
        private string _psmRecipientAddresses;
        private bool _hasFTL;
        private string _ftlRecipientAddresses;
        private bool _hasETL;
        private string _etlRecipientAddresses;
        private bool _hasLDM;
        private string _ldmRecipientAddresses;

        #endregion Member Variables

        #region Constructor

        public IataMessagePassengerConfig()
        {
            _id = Guid.Empty;
            // Strings start empty rather than null, so the case-insensitive Equals calls in
            // GetConfigsByItinerary can be made on them, as long as no setter stores null.
            _carrier = string.Empty;
            _originAirport = string.Empty;
            _destinationAirport = string.Empty;
            _hasPNL = false;
            _pnlRecipientAddresses = string.Empty;
            _hasPRL = false;
            _prlRecipientAddresses = string.Empty;
            _hasPFS = false;
            _pfsRecipientAddresses = string.Empty;
            _hasPIL = false;
            _pilRecipientAddresses = string.Empty;
            _hasSOM = false;
            _somRecipientAddresses = string.Empty;
            _hasSPM = false; ;
            _spmRecipientAddresses = string.Empty;
            _hasTPM = false;
            _tpmRecipientAddresses = string.Empty;
            _hasPTM = false;
            _ptmRecipientAddresses = string.Empty;
            _hasPSM = false;
            _psmRecipientAddresses = string.Empty;
            _hasFTL = false;
            _ftlRecipientAddresses = string.Empty;
            _hasETL = false;
            _etlRecipientAddresses = string.Empty;
            _hasLDM = false;
            _ldmRecipientAddresses = string.Empty;
        }

        #endregion Constructor

        #region BO Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string Carrier
        {
            get { return _carrier; }
            // Carrier and both airports use the FormatString arguments true and 3, unlike the
            // address strings, which use false and 100.
            set { ChangeProperty("Carrier", ref _carrier, FormatString(value, true, 3)); }
        }

        public string OriginAirport
        {
            get { return _originAirport; }
            // A config with both OriginAirport and DestinationAirport empty acts as the
            // carrier-level entry in GetConfigsByItinerary.
            set { ChangeProperty("OriginAirport", ref _originAirport, FormatString(value, true, 3)); }
        }

        public string DestinationAirport
        {
            get { return _destinationAirport; }
            set { ChangeProperty("DestinationAirport", ref _destinationAirport, FormatString(value, true, 3)); }
        }

        /// <summary>
        /// HasPNL and PnlRecipientAddresses are the first of twelve flag-and-address pairs. Each
        /// pair follows the same pattern: the flag is set directly, and the address string passes
        /// through FormatString with false and 100.
        /// </summary>
        public bool HasPNL
        {
            get { return _hasPNL; }
            set { ChangeProperty("HasPNL", ref _hasPNL, value); }
        }

        public string PnlRecipientAddresses
        {
            get { return _pnlRecipientAddresses; }
            // All addresses for a message type are held in one string. Nothing in this class
            // splits it into separate recipients.
            set { ChangeProperty("PnlRecipientAddresses", ref _pnlRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasPRL
        {
            get { return _hasPRL; }
            set { ChangeProperty("HasPRL", ref _hasPRL, value); }
        }

        public string PrlRecipientAddresses
        {
            get { return _prlRecipientAddresses; }
            set { ChangeProperty("PrlRecipientAddresses", ref _prlRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasPFS
        {
            get { return _hasPFS; }
            set { ChangeProperty("HasPFS", ref _hasPFS, value); }
        }

        public string PfsRecipientAddresses
        {
            get { return _pfsRecipientAddresses; }
            set { ChangeProperty("PfsRecipientAddresses", ref _pfsRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasPIL
        {
            get { return _hasPIL; }
            set { ChangeProperty("HasPIL", ref _hasPIL, value); }
        }

        public string PilRecipientAddresses
        {
            get { return _pilRecipientAddresses; }
            set { ChangeProperty("PilRecipientAddresses", ref _pilRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasSOM
        {
            get { return _hasSOM; }
            set { ChangeProperty("HasSOM", ref _hasSOM, value); }
        }

        public string SomRecipientAddresses
        {
            get { return _somRecipientAddresses; }
            set { ChangeProperty("SomRecipientAddresses", ref _somRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasSPM
        {
            get { return _hasSPM; }
            set { ChangeProperty("HasSPM", ref _hasSPM, value); }
        }

        public string SpmRecipientAddresses
        {
            get { return _spmRecipientAddresses; }
            set { ChangeProperty("SpmRecipientAddresses", ref _spmRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasTPM
        {
            get { return _hasTPM; }
            set { ChangeProperty("HasTPM", ref _hasTPM, value); }
        }

        public string TpmRecipientAddresses
        {
            get { return _tpmRecipientAddresses; }
            set { ChangeProperty("TpmRecipientAddresses", ref _tpmRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasPTM
        {
            get { return _hasPTM; }
            set { ChangeProperty("HasPTM", ref _hasPTM, value); }
        }

        public string PtmRecipientAddresses
        {
            get { return _ptmRecipientAddresses; }
            set { ChangeProperty("PtmRecipientAddresses", ref _ptmRecipientAddresses, FormatString(value, false, 100)); }
        }

        /// <summary>
        /// Because every pair is independent, several message types can be enabled at once for the
        /// same carrier and airports.
        /// </summary>
        public bool HasPSM
        {
            get { return _hasPSM; }
            set { ChangeProperty("HasPSM", ref _hasPSM, value); }
        }

        public string PsmRecipientAddresses
        {
            get { return _psmRecipientAddresses; }
            set { ChangeProperty("PsmRecipientAddresses", ref _psmRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasFTL
        {
            get { return _hasFTL; }
            set { ChangeProperty("HasFTL", ref _hasFTL, value); }
        }

        public string FtlRecipientAddresses
        {
            get { return _ftlRecipientAddresses; }
            set { ChangeProperty("FtlRecipientAddresses", ref _ftlRecipientAddresses, FormatString(value, false, 100)); }
        }

        public bool HasETL
        {
            get { return _hasETL; }
            set { ChangeProperty("HasETL", ref _hasETL, value); }
        }

        public string EtlRecipientAddresses
        {
            get { return _etlRecipientAddresses; }
            set { ChangeProperty("EtlRecipientAddresses", ref _etlRecipientAddresses, FormatString(value, false, 100)); }
        }

        /// <summary>
        /// LDM is the last pair. Adding a new message type takes a field, a constructor default, a
        /// flag property and an address property, each in this same shape.
        /// </summary>
        public bool HasLDM
        {
            get { return _hasLDM; }
            set { ChangeProperty("HasLDM", ref _hasLDM, value); }
        }

        public string LdmRecipientAddresses
        {
            get { return _ldmRecipientAddresses; }
            set { ChangeProperty("LdmRecipientAddresses", ref _ldmRecipientAddresses, FormatString(value, false, 100)); }
        }

        #endregion BO Properties

        #region Core Methods

        /// <summary>
        /// Shows only the ID and the three matching keys; the message flags and addresses are left
        /// out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ID: {0}, Carrier: {1}, Origin Airport: {2}, Destination Airport: {3}", _id, _carrier, _originAirport, _destinationAirport);
        }

        #endregion Core Methods
    }
}
