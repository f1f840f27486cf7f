/*
 * Holds one agreement text keyed by application type, carrier, origin and destination country,
 * locale and sort order. Every setter except Locale goes through the shared ChangeProperty helper
 * with the property's name. The string setters first pass the value through FormatString, so what
 * reads back is the formatted result rather than the raw input. Locale is a resolved object paired
 * with LocaleID, and Agreements.SetLocales fills it in later.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using BO = TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Agreement : BaseObject
    {
        #region Attributes
        private Guid _id;
        private Shared.Enums.ApplicationType _applicationType;
        private string _carrier;
        private string _originCountry;
        private string _destinationCountry;
        private Guid _localeID;
        /// <summary>
        /// Agreements.SetLocales resolves this from LocaleID; it stays null until then.
        /// </summary>
        private BO.Locale _locale;
        private byte _sortOrder;
        private string _text;
        #endregion

        #region Constructor
        public Agreement()
        {
            _id = Guid.Empty;
            // Calling new on an enum yields its zero value, so a fresh agreement starts with that
            // member.
            _applicationType = new Shared.Enums.ApplicationType();
            _carrier = string.Empty;
            _originCountry = string.Empty;
            _destinationCountry = string.Empty;
            _localeID = Guid.Empty;
            _locale = null;
            _sortOrder = Byte.MinValue;
            _text = string.Empty;
        }
        #endregion

        #region Properties
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public Shared.Enums.ApplicationType ApplicationType
        {
            get { return _applicationType; }
            set { ChangeProperty(nameof(ApplicationType), ref _applicationType, value); }
        }

        public String Carrier
        {
            get { return _carrier; }
            set { ChangeProperty(nameof(Carrier), ref _carrier, FormatString(value, true, 3)); }
        }

        public String OriginCountry
        {
            get { return _originCountry; }
            set { ChangeProperty(nameof(OriginCountry), ref _originCountry, FormatString(value, true, 3)); }
        }

        public String DestinationCountry
        {
            get { return _destinationCountry; }
            set { ChangeProperty(nameof(DestinationCountry), ref _destinationCountry, FormatString(value, true, 3)); }
        }

        public Guid LocaleID
        {
            get { return _localeID; }
            set { ChangeProperty(nameof(LocaleID), ref _localeID, value); }
        }

        public BO.Locale Locale
        {
            get { return _locale; }
            // Assigned directly rather than through ChangeProperty, unlike every other setter
            // here, so a change is not reported under a property name the way the others are.
            set { _locale = value; }
        }

        public Byte SortOrder
        {
            get { return _sortOrder; }
            set { ChangeProperty(nameof(SortOrder), ref _sortOrder, value); }
        }

        public String Text
        {
            get { return _text; }
            set { ChangeProperty(nameof(Text), ref _text, FormatString(value, false, 0)); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows only the key fields; LocaleID, Locale, SortOrder and Text are left out.
        /// </summary>
        public override String ToString()
        {
            return $"ID: {_id}, Application Type: {_applicationType.ToString()}, Carrier: {_carrier}, Origin Country: {_originCountry}, Destination Country: {_destinationCountry}";
        }
        #endregion
    }
}
