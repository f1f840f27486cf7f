/*
 * Holds one carrier's settings for one country entity: the sender ID plus the API and PNR preamble
 * strings. Carrier.GetConfigSetting selects an instance by comparing its CountryEntity
 * case-insensitively with the requested entity. Every field starts as an empty string, so a new
 * instance can be read and printed without null checks.
 */
namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// This is the class for Carrier Configuration Setting.
    /// </summary>
    public class CarrierConfigSetting
    {
        #region Private Variables
        private string _carrierCode;
        private string _countryEntity;
        private string _apiSenderID;
        private string _apiPreamble;
        private string _pnrPreamble;
        #endregion

        #region Constructor
        public CarrierConfigSetting()
        {
            _carrierCode = string.Empty;
            _countryEntity = string.Empty;
            _apiSenderID = string.Empty;
            _apiPreamble = string.Empty;
            _pnrPreamble = string.Empty;
        }
        #endregion

        #region Public Properties        
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        /// <summary>
        /// This is the key that Carrier.GetConfigSetting matches on. A null value here makes that
        /// lookup throw when its case-insensitive comparison reaches this entry, because Equals is
        /// called on this value.
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public string ApiSenderID
        {
            get { return _apiSenderID; }
            set { _apiSenderID = value; }
        }

        public string ApiPreamble
        {
            get { return _apiPreamble; }
            set { _apiPreamble = value; }
        }

        public string PnrPreamble
        {
            get { return _pnrPreamble; }
            set { _pnrPreamble = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows only the carrier and country key; the sender ID and preambles are left out of the
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Carrier Code: {0}, Country Entity: {1}",
                    CarrierCode, CountryEntity);
        }
        #endregion
    }
}
