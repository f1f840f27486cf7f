/*
 * List of Pectab objects with helpers that test for a Pectab text, collect distinct IDs and logo
 * IDs, and attach loaded Logo objects to each entry.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using Shared.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [Serializable]
    public class Pectabs : BaseObjectList<Pectab>
    {
        public Pectabs()
            : base()
        {
        }

        /// <summary>
        /// Exact, case-sensitive match against BoardingPassPT, BagTagBTT and GatePassPT only; the
        /// other texts are not checked.
        /// </summary>
        public bool HasPectab(string pectabLoad)
        {
            return this.Any(x => x.BoardingPassPT == pectabLoad || x.BagTagBTT == pectabLoad || x.GatePassPT == pectabLoad);
        }

        public List<Guid> PectabIDs
        {
            get
            {
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        public List<Guid> LogoIDs
        {
            get
            {
                return this.Select(x => x.LogoID).Distinct().ToList();
            }
        }

        /// <summary>
        /// A null or empty logos list leaves every Logo untouched. Otherwise each entry's Logo is
        /// replaced by SingleOrNull's result for its LogoID, including entries whose ID has no
        /// match.
        /// </summary>
        public void SetLogos(Logos logos)
        {
            if (logos != null && logos.Count > 0)
            {
                foreach (Pectab pectab in this)
                {
                    pectab.Logo = logos.SingleOrNull(x => x.ID.Equals(pectab.LogoID));
                }
            }
        }
    }
}
