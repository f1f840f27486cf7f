/*
 * Collects LocalizationValue objects, skipping duplicates by ID and application type, and resolves
 * each value's Localization and Locale references from separately loaded collections.
 * LocalizationIDs yields the distinct keys that SetLocalizations matches against.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class LocalizationValues : BaseObjectList<LocalizationValue>
    {
		#region Constructor
		public LocalizationValues() { }
		#endregion

		#region Public Methods
        /// <summary>
        /// A value is skipped when one already in the list has the same ApplicationType and ID; the
        /// same ID under another ApplicationType is added. Two new values whose IDs are both still
        /// Guid.Empty and share one ApplicationType collide, so only the first is kept.
        /// </summary>
        public void AddLocalizationValue(LocalizationValue localizationValue)
        {
            if (this.FirstOrDefault(x => x.ApplicationType.Equals(localizationValue.ApplicationType) && x.ID.Equals(localizationValue.ID)) == null)
            {
                this.Add(localizationValue);
            }
        }

        public void AddLocalizationValues(LocalizationValues localizationValues)
        {
            foreach (LocalizationValue localizationValue in localizationValues)
            {
                this.AddLocalizationValue(localizationValue);
            }
        }

        /// <summary>
        /// Builds a new list on each call, with duplicates removed.
        /// </summary>
        public List<Guid> LocalizationValueIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        public List<Guid> LocalizationIDs
        {
            get
            {
                return this.Select(x => x.LocalizationID).Distinct().ToList();
            }
        }

        /// <summary>
        /// A null or empty collection leaves every existing reference untouched. Otherwise each
        /// value gets the SingleOrNull match on LocalizationID, replacing any earlier reference.
        /// </summary>
        public void SetLocalizations(Localizations localizations)
        {
            if (localizations != null && localizations.Count > 0)
            {
                foreach (LocalizationValue localizationValue in this)
                {
                    localizationValue.Localization = localizations.SingleOrNull(x => x.ID.Equals(localizationValue.LocalizationID));
                }
            }
        }

        public void SetLocales(Locales locales)
        {
            if (locales != null && locales.Count > 0)
            {
                foreach (LocalizationValue localizationValue in this)
                {
                    localizationValue.Locale = locales.SingleOrNull(x => x.ID.Equals(localizationValue.LocaleID));
                }
            }
        }
        #endregion
    }
}
