/*
 * Bundles a carrier site, a kiosk, a token and a pectab into one serializable object, with no
 * validation or change tracking. All four references start null and are set independently, so any
 * of them may still be null when read.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class KioskConfig
    {
        #region Member Variables

        private CarrierSite _carrierSite;
        private Kiosk _kiosk;
        private Token _token;
        private Pectab _pectab;

        #endregion Member Variables

        #region Constructor

        public KioskConfig()
        {
            _carrierSite = null;
            _kiosk = null;
            _token = null;
            _pectab = null;
        }

        #endregion Constructor

        #region Properties

        public CarrierSite CarrierSite
        {
            get { return _carrierSite; }
            set { _carrierSite = value; }
        }

        public Kiosk Kiosk
        {
            get { return _kiosk; }
            set { _kiosk = value; }
        }

        public Token Token
        {
            get { return _token; }
            set { _token = value; }
        }

        public Pectab Pectab
        {
            get { return _pectab; }
            set { _pectab = value; }
        }

        #endregion Properties

        #region Core Methods

        public override string ToString()
        {
            string value = string.Empty;

            // Returns an empty string unless both the carrier site and the kiosk are set. The
            // token and pectab never appear in the text.
            if (_carrierSite != null && _kiosk != null)
                value = string.Format("Site Airport: {0}, Site Carier: {1}, Kiosk Device: {2}", _carrierSite.Airport, _carrierSite.Carrier, _kiosk.DeviceName);

            return value;
        }

        #endregion Core Methods
    }
}
