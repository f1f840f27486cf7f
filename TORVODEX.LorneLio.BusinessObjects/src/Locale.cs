/*
 * Holds one locale entry: a culture code, a country name, a language name and an image. Each
 * string is passed through FormatString with its own limit argument before ChangeProperty stores
 * it. ToString presents the entry as country followed by culture in parentheses.
 */
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class Locale : BaseObject
	{
        #region Constructors

	    public Locale()
        {
            _id = Guid.Empty;
            _culture = string.Empty;
            _country = string.Empty;
            _language = string.Empty;
            // The image stays null until one is assigned, unlike the strings, which start empty.
            _image = null;
        }

        #endregion

        #region Private Data Members

        private Guid _id;
        private string _culture, _country, _language;
        byte[] _image;

        #endregion

        #region Public Properties

        public Guid ID
		{ 
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

        public string Culture
        {
            get { return _culture; }
            set { ChangeProperty("Culture", ref _culture, FormatString(value, false, 5)); }
        }

        public string Country
        {
            get { return _country; }
            set { ChangeProperty("Country", ref _country, FormatString(value, false, 20)); }
        }

        public string Language
        {
            get { return _language; }
            set { ChangeProperty("Language", ref _language, FormatString(value, false, 30)); }
        }

        public byte[] Image
        {
            get { return _image; }
            set { ChangeProperty("Image", ref _image, value); }
        }

        #endregion

        #region Overridden Methods
        public override string ToString()
        {
            // Reads the fields directly. Country "Canada" with culture "en-CA" gives "Canada
            // (en-CA)"; with both fields empty, the result is " ()".
            return string.Format("{0} ({1})",
                _country,
                _culture);
        }

        #endregion
    }
}
