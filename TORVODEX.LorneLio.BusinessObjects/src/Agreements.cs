/*
 * Keeps a list of Agreement objects and, once locales are loaded, links each agreement to its
 * Locale by matching LocaleID.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using BO = TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Agreements : BaseObjectList<Agreement>
    {
        #region Constructor
        public Agreements()
        {
        }
        #endregion

        #region Methods
        public void AddAgreemeent(Agreement agreement)
        {
            this.Add(agreement);
        }

        public void SetLocales(Locales locales)
        {
            // A null or empty locales list leaves every agreement's current Locale untouched;
            // otherwise each agreement's Locale is overwritten with the SingleOrNull result.
            if ((locales != null) && (locales.Count > 0))
            {
                foreach (Agreement a in this)
                {
                    a.Locale = locales.SingleOrNull(x => x.ID.Equals(a.LocaleID));
                }
            }
        }
        #endregion
    }
}
