/*
 * Holds one translated text for a locale and a translation key, optionally scoped by application
 * type and carrier, with three validation rules added to the base object's list. The two ID fields
 * are the stored keys. The Localization and Locale references are lookups attached later by
 * LocalizationValues.SetLocalizations and SetLocales, and ToString prefers them when both are
 * present.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class LocalizationValue : BaseObject
    {
        #region Private Variables
        private Guid _id;
        private Guid _localizationID;
        private Localization _localization;
        private ApplicationType _applicationType;
        private String _carrier;
        private Guid _localeID;
        private Locale _locale;
        private String _text;
		#endregion

		#region Constructor
		/// <summary>
		/// Every field starts empty, so a new instance fails all three validation rules until
		/// LocaleID, LocalizationID and Text are set.
		/// </summary>
		public LocalizationValue()
        {
            _id = Guid.Empty;
            _localizationID = Guid.Empty;
            _localization = null;
            _applicationType = ApplicationType.NotSet;
            _carrier = String.Empty;
            _localeID = Guid.Empty;
            _locale = null;
            _text = String.Empty;
        }
        #endregion

		#region SimpleValidationRules
		/// <summary>
		/// Adds three rules to whatever the base class supplies; the first argument of each names
		/// the property the rule reports against. ApplicationType and Carrier have no rule, so
		/// NotSet and an empty carrier are accepted.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("LocaleID", "Locale is required", IsValidLocaleID));
            rules.Add(new SimpleValidationRule("LocalizationID", "Translation Key is required", IsValidLocalizationID));
            rules.Add(new SimpleValidationRule("Text", "Text is required", IsValidText));

            return rules;
		}

        public bool IsValidLocaleID()
        {
            return _localeID != Guid.Empty;
        }

        public bool IsValidLocalizationID()
        {
            return _localizationID != Guid.Empty;
        }

        public bool IsValidText()
        {
            // Only null and empty fail here; a string of spaces passes IsNullOrEmpty.
            return !String.IsNullOrEmpty(_text);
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

        public Guid LocalizationID
        {
            get
            {
                return _localizationID;
            }
            set
            {
                ChangeProperty<Guid>("LocalizationID", ref _localizationID, value);
            }
        }

        /// <summary>
        /// Set directly rather than through ChangeProperty, unlike the ID properties; it holds a
        /// looked-up reference and stays null when no matching Localization was supplied.
        /// </summary>
        public Localization Localization
        {
            get
            {
                return _localization;
            }
            set
            {
                _localization = value;
            }
        }

        public ApplicationType ApplicationType
        {
            get
            {
                return _applicationType;
            }
            set
            {
                ChangeProperty<ApplicationType>("ApplicationType", ref _applicationType, value);
            }
        }

        public String Carrier
        {
            get
            {
                return _carrier;
            }
            set
            {
                ChangeProperty<String>("Carrier", ref _carrier, FormatString(value, false));
            }
        }

        public Guid LocaleID
        {
            get
            {
                return _localeID;
            }
            set
            {
                ChangeProperty<Guid>("LocaleID", ref _localeID, value);
            }
        }

        /// <summary>
        /// Also set directly; LocalizationValues.SetLocales fills it, and it stays null until then
        /// or when no locale matches LocaleID.
        /// </summary>
        public Locale Locale
        {
            get
            {
                return _locale;
            }
            set
            {
                _locale = value;
            }
        }

        public String Text
        {
            get
            {
                return _text;
            }
            set
            {
                ChangeProperty<String>("Text", ref _text, FormatString(value, false));
            }
        }

        #endregion

        /// <summary>
        /// Shows the readable culture and translation key only when both references are attached.
        /// If either one is null, both are shown as LocaleID and LocalizationID in GUID form
        /// instead.
        /// </summary>
        public override string ToString()
        {
            if (_locale != null && _localization != null)
            {
                return String.Format("Application Type: {0}, Carrier: {1}, Culture: {2}, Translation Key: {3}, Text: {4}", this._applicationType.ToString(), this._carrier, _locale.Culture, _localization.TranslationKey, _text);
            }

            return String.Format("Application Type: {0}, Carrier: {1}, Locale ID: {2}, Localization ID: {3}, Text: {4}", this._applicationType.ToString(), this._carrier, _localeID.ToString(), _localizationID.ToString(), _text);
        }
	}
}
