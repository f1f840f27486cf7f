/*
 * Keeps a list of Localization entries, looks them up by ID, and distributes a flat set of
 * localized values onto the entries they belong to.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class Localizations : BaseObjectList<Localization>
	{
        public Localizations() { }

        #region Methods

        public Localization GetLocalizationByID(Guid id)
        {
            // Returns the first entry with this ID, or null when none has it.
            return this.FirstOrDefault(x => x.ID == id);
        }

        #endregion

        #region Public Properties

        public List<Guid> LocalizationIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        #endregion

        public void SetLocalizationValues(LocalizationValues localizationValues)
        {
            // A null or empty input leaves every entry's values as they were, including null.
            // Otherwise each entry is given a new list of the values whose LocalizationID equals
            // its ID. Values that match no entry are attached nowhere.
            if (localizationValues != null && localizationValues.Count > 0)
            {
                foreach (var localization in this)
                {
                    localization.LocalizationValues = localizationValues.Where(x =>
                    {
                        return x.LocalizationID.Equals(localization.ID);
                    }).ToObjectList<LocalizationValue, LocalizationValues>();
                }
            }
        }
    }
}
