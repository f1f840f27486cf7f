/*
 * Stores a carrier's logo in two forms: a PECTAB index and string, and grayscale and color images
 * as byte arrays. LogoData joins the PECTAB parts into one string with an LT prefix and a
 * four-digit length field.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Text;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Logo : BaseObject
    {
		#region Private Variables
        private Guid    _id;
        private String  _carrierCode;
        private String  _description;
        private String  _pectabLogoIndex;
        private String  _pectabLogo;
        private byte[]  _grayScaleLogo;
        private byte[]  _colorLogo;
		#endregion

		#region Constructor
		/// <summary>
		/// The image arrays start null rather than empty, so readers have to check for null.
		/// </summary>
		public Logo()
        {
            _id                 = Guid.Empty;
            _carrierCode        = String.Empty;
            _description        = String.Empty;
            _pectabLogoIndex    = String.Empty;
            _pectabLogo         = String.Empty;
            _grayScaleLogo      = null;
            _colorLogo          = null;
        }
        #endregion

		#region Public Properties
		public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty<Guid>("ID", ref _id, value);
            }
        }

        /// <summary>
        /// Unlike the other string properties, the carrier code is stored as passed, without
        /// FormatString, and Logos.HasCarrierLogo compares it exactly.
        /// </summary>
        public String CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty<String>("CarrierCode", ref _carrierCode, value);
            }
        }

        public String Description
        {
            get
            {
                return _description;
            }
            set
            {
                ChangeProperty<String>("Description", ref _description, this.FormatString(value, false));
            }
        }

        public String PectabLogoIndex
        {
            get
            {
                return _pectabLogoIndex;
            }
            set
            {
                ChangeProperty<String>("PectabLogoIndex", ref _pectabLogoIndex, this.FormatString(value, false));
            }
        }

        public String PectabLogo
        {
            get
            {
                return _pectabLogo;
            }
            set
            {
                ChangeProperty<String>("PectabLogo", ref _pectabLogo, this.FormatString(value, false));
            }
        }

        public byte[] GrayscaleLogo
        {
            get
            {
                return _grayScaleLogo;
            }
            set
            {
                ChangeProperty<byte[]>("GrayscaleLogo", ref _grayScaleLogo, value);
            }
        }

        public byte[] ColorLogo
        {
            get
            {
                return _colorLogo;
            }
            set
            {
                ChangeProperty<byte[]>("ColorLogo", ref _colorLogo, value);
            }
        }

        /// <summary>
        /// Recomputed on every read. The length field is half the character count of PectabLogo,
        /// written with Convert.ToString and left-padded with zeros to four characters. A
        /// 12-character PectabLogo gives 12 / 2.0 = 6, so "0006", and an empty one gives "0000".
        /// PadLeft never shortens, so 20000 characters give the five-character "10000".
        /// </summary>
        public String LogoData
        {
            get
            {
                StringBuilder strBldrLogoData = new StringBuilder();

                strBldrLogoData.Append("LT");
                strBldrLogoData.Append(this.PectabLogoIndex);
                strBldrLogoData.Append(Convert.ToString(this.PectabLogo.Length / 2.0).PadLeft(4, '0'));
                strBldrLogoData.Append(this.PectabLogo);

                return strBldrLogoData.ToString();
            }
        }
		#endregion
	}
}
