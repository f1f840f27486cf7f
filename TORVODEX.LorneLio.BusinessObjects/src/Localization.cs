/*
 * Pairs a translation key and its ID with the set of localized values attached to it. The one
 * added validation rule requires a non-empty key. Localizations.SetLocalizationValues fills
 * LocalizationValues by matching each value's LocalizationID against this entry's ID.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class Localization : BaseObject
	{
        #region Constructors

	    public Localization()
        {
            _id = Guid.Empty;
            _translationKey = string.Empty;
            // The values start as null, not as an empty collection, until they are assigned.
            _localizationValues = null;
        }

        #endregion

        #region Validation

        protected override List<ValidationRule> CreateValidationRules()
        {
            var validationRules = base.CreateValidationRules();

            validationRules.Add(new SimpleValidationRule("TranslationKey", "Translation Key is required", IsValidTranslationKey));

            return validationRules;
        }

        public bool IsValidTranslationKey()
        {
            // Only null and empty keys are rejected, so a key made only of spaces still passes.
            return !string.IsNullOrEmpty(_translationKey);
        }

        #endregion

        #region Private Data Members

        private Guid _id;
        private string _translationKey;
        LocalizationValues _localizationValues;

        #endregion

        #region Public Properties

        public Guid ID
		{ 
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

        public string TranslationKey
        {
            get { return _translationKey; }
            set { ChangeProperty("TranslationKey", ref _translationKey, FormatString(value, false, 900)); }
        }

        public LocalizationValues LocalizationValues
        {
            get { return _localizationValues; }
            set { ChangeProperty("LocalizationValues", ref _localizationValues, value); }
        }

        #endregion

        #region Overridden Methods
        public override string ToString()
        {
            // Reads the fields directly, for example "ID: <guid>, Translation Key: <key>".
            return string.Format("ID: {0}, Translation Key: {1}",
                _id.ToString(),
                _translationKey);
        }

        #endregion
    }
}
