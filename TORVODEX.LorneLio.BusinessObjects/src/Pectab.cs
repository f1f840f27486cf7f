/*
 * Holds the Pectab strings for one carrier, airport and device type (boarding pass, bag tag, gate
 * pass, limited release and receipt variants) together with their logo. Most setters pass the
 * value through FormatString and then the base ChangeProperty; ReceiptPT and LogoData assign their
 * fields directly. LogoID identifies the logo. Pectabs.SetLogos resolves it into the Logo object,
 * which the LogoData getter then formats.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Enums;
    using Shared.BOs;
    using System;
    using System.Text;

    [Serializable]
    public class Pectab : BaseObject
    {
        private Guid _id;
        private string _carrier;
        private string _airport;
        private DeviceType _deviceType;
        private string _boardingPassPT;
        private string _boardingPassCP;
        private string _bagTagBTT;
        private string _bagTagBTP;
        private string _gatePassPT;
        private string _gatePassCP;
        private string _limitedReleaseTT;
        private Guid _logoID;
        /// <summary>
        /// Starts as a new Logo rather than null. Pectabs.SetLogos replaces it with the result of
        /// looking up LogoID.
        /// </summary>
        private Logo _logo;
        /// <summary>
        /// Only the LogoData setter writes this field. The getter builds its text from Logo
        /// instead, so a value set here is not what LogoData returns.
        /// </summary>
        private string _logoData;
        private string _logos;
        private string _receiptPT;

        public Pectab()
        {
            _id = Guid.Empty;
            _carrier = string.Empty;
            _airport = string.Empty;
            _deviceType = DeviceType.None;
            _boardingPassPT = string.Empty;
            _boardingPassCP = string.Empty;
            _bagTagBTT = string.Empty;
            _bagTagBTP = string.Empty;
            _gatePassPT = string.Empty;
            _gatePassCP = string.Empty;
            _limitedReleaseTT = string.Empty;
            _logoID = Guid.Empty;
            _logo = new Logo();
            _logoData = string.Empty;
            _logos = string.Empty;
            _receiptPT = string.Empty;
        }

        #region Properties

        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                base.ChangeProperty("ID", ref _id, value);
            }
        }

        public string Carrier
        {
            get
            {
                return _carrier;
            }
            set
            {
                // Like most string setters here, the value goes through the one-argument
                // FormatString before ChangeProperty.
                base.ChangeProperty("Carrier", ref _carrier, base.FormatString(value));
            }
        }

        public string Airport
        {
            get
            {
                return _airport;
            }
            set
            {
                base.ChangeProperty("Airport", ref _airport, base.FormatString(value));
            }
        }

        public DeviceType DeviceType
        {
            get
            {
                return _deviceType;
            }
            set
            {
                base.ChangeProperty("DeviceType", ref _deviceType, value);
            }
        }

        public string BoardingPassPT
        {
            get
            {
                return _boardingPassPT;
            }
            set
            {
                base.ChangeProperty("BoardingPassPT", ref _boardingPassPT, base.FormatString(value));
            }
        }

        public string BoardingPassCP
        {
            get
            {
                return _boardingPassCP;
            }
            set
            {
                base.ChangeProperty("BoardingPassCP", ref _boardingPassCP, base.FormatString(value));
            }
        }

        public string BagTagBTT
        {
            get
            {
                return _bagTagBTT;
            }
            set
            {
                base.ChangeProperty("BagTagBTT", ref _bagTagBTT, base.FormatString(value));
            }
        }

        public string BagTagBTP
        {
            get
            {
                return _bagTagBTP;
            }
            set
            {
                base.ChangeProperty("BagTagBTP", ref _bagTagBTP, base.FormatString(value));
            }
        }

        public string GatePassPT
        {
            get
            {
                return _gatePassPT;
            }
            set
            {
                base.ChangeProperty("GatePassPT", ref _gatePassPT, base.FormatString(value));
            }
        }

        public string GatePassCP
        {
            get
            {
                return _gatePassCP;
            }
            set
            {
                base.ChangeProperty("GatePassCP", ref _gatePassCP, base.FormatString(value));
            }
        }

        public string LimitedReleaseTT
        {
            get
            {
                return _limitedReleaseTT;
            }
            set
            {
                base.ChangeProperty("LimitedReleaseTT", ref _limitedReleaseTT, base.FormatString(value));
            }
        }

        /// <summary>
        /// Key that Pectabs.SetLogos uses to find the matching Logo; Pectabs.LogoIDs gathers these
        /// across a list.
        /// </summary>
        public Guid LogoID
        {
            get
            {
                return _logoID;
            }
            set
            {
                base.ChangeProperty("LogoID", ref _logoID, value);
            }
        }

        public Logo Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                base.ChangeProperty("Logo", ref _logo, value);
            }
        }

        /// <summary>
        /// Rebuilt on every read from Logo: "LT", then PectabLogoIndex, then half of PectabLogo's
        /// Length as a zero-padded four-digit count, then PectabLogo itself. A 200-character
        /// PectabLogo gives "0100", and 201 also gives "0100" because the division is integer.
        /// PadLeft never shortens, so a length of 20000 gives the five digits "10000". A null Logo
        /// yields an empty string.
        /// </summary>
        public string LogoData
        {
            get
            {
                StringBuilder strLogoData = new StringBuilder();

                // Only Logo is checked here; a null PectabLogo inside a non-null Logo throws when
                // Length is read.
                if (this.Logo != null)
                {
                    strLogoData.Append("LT");
                    strLogoData.Append(this.Logo.PectabLogoIndex);
                    strLogoData.Append(Convert.ToString(this.Logo.PectabLogo.Length / 2).PadLeft(4, '0'));
                    strLogoData.Append(this.Logo.PectabLogo);
                }

                return strLogoData.ToString();
            }
            set
            {
                _logoData = value;
            }
        }

        public string Logos
        {
            get
            {
                return _logos;
            }
            set
            {
                base.ChangeProperty("Logos", ref _logos, value);
            }
        }

        /// <summary>
        /// The setter stores the value as given, skipping both FormatString and ChangeProperty,
        /// unlike the other PT properties.
        /// </summary>
        public string ReceiptPT
        {
            get
            {
                return _receiptPT;
            }
            set
            {
                _receiptPT = value;
            }
        }
        #endregion
    }
}
