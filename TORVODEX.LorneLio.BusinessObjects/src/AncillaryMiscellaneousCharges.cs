using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A list of miscellaneous charges with lookups and a filter by fare class and passenger SSRs.
    /// </summary>
    [Serializable]
    public class AncillaryMiscellaneousCharges : BaseObjectList<AncillaryMiscellaneousCharge>
    {
        #region Constructors & Dispose

        public AncillaryMiscellaneousCharges()
        { }
        #endregion

        /// <summary>
        /// GetMiscellaneousChargeByID
        /// </summary>
        public AncillaryMiscellaneousCharge GetMiscellaneousChargeByID(Guid miscellaneousChargeID)
        {
            // Returns the first match, or null when none match; duplicate IDs are not rejected.
            return this.FirstOrDefault(x => x.ID == miscellaneousChargeID);
        }

        /// <summary>
        /// GetMiscellaneousChargeByName
        /// </summary>
        public AncillaryMiscellaneousCharge GetMiscellaneousChargeByName(string name)
        {
            // The match ignores case. A null name matches nothing, and a charge whose name is null
            // would throw here.
            return this.FirstOrDefault(x => x.ChargeName.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Get list of of misc charges that excludes all fare class and SSR in the input
        /// </summary>
        /// <param name="fareClass"></param>
        /// <param name="ssrs"></param>
        /// <returns></returns>
        public AncillaryMiscellaneousCharges GetMiscellaneousChargesExcludeFareClassAndSSRs(string fareClass, List<string> ssrs)
        {
            AncillaryMiscellaneousCharges applicableCharges = new AncillaryMiscellaneousCharges();
            List<string> excludedSSRs = null;
            Boolean isApplicable = true;
            foreach (AncillaryMiscellaneousCharge charge in this)
            {
                isApplicable = true;
                // Splitting on commas and trimming matches fare classes whole, so "Y" is not
                // excluded by "YB,QY"; an empty or null fareClass matches no entry.
                if (charge.ExcludedFareClasses.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).Where(p => p.Length > 0).Contains(fareClass))
                {
                    isApplicable = false;
                }

                // Splitting on commas and trimming makes "WCHR, BLND" yield exact codes, so
                // excluded SSRs are matched whole, like fare classes; the match is
                // case-sensitive.
                excludedSSRs = charge.ExcludedSSRs.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToList();
                // An empty ssrs list skips the SSR check entirely; a null list throws.
                if (ssrs.Count > 0 && excludedSSRs.Count > 0)
                {
                    foreach (string ssr in ssrs)
                    {
                        if (excludedSSRs.Contains(ssr))
                        {
                            isApplicable = false;
                        }
                    }
                }
                
                // if passed all fare class and ssrtype return
                if (isApplicable)
                    applicableCharges.Add(charge);
            }


            return applicableCharges;
        }

       

        /// <summary>
        /// MiscellaneousChargeIDs
        /// </summary>
        public List<Guid> MiscellaneousChargeIDs
        {
            // Distinct removes duplicate IDs, so the count can be smaller than the number of
            // charges.
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        /// <summary>
        /// ChargeCategoryIDs
        /// </summary>
        public List<Guid> ChargeCategoryIDs
        {
            get { return this.Select(x => x.CategoryID).Distinct().ToList(); }
        }

        /// <summary>
        /// SetChargeCategories
        /// </summary>
        /// <param name="chargeCategories"></param>
        public void SetChargeCategories(AncillaryChargeCategories chargeCategories)
        {
            // With a null or empty category list, existing Category references are left untouched
            // rather than cleared.
            if (chargeCategories != null && chargeCategories.Count > 0)
            {
                foreach (AncillaryMiscellaneousCharge miscellaneousCharge in this)
                {
                    // A charge whose CategoryID has no match gets a null Category.
                    miscellaneousCharge.Category = chargeCategories.SingleOrNull(x => x.ID.Equals(miscellaneousCharge.CategoryID));
                }
            }
        }
    }
}
