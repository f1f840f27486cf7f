/*
 * Keeps breakdown items keyed by their category and tracking status, with the weight unit fixed at
 * construction. AddBagLoadBreakdown replaces any item with the same key. The other methods look
 * items up by the full key, or filter by one half of it into another list.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    
    public class BagLoadBreakdownList : BaseObjectList<BagLoadBreakdownItem>
    {
        #region Private Fields

        /// <summary>
        /// Read-only through WeightUnits; the parameterless constructor sets Kgs.
        /// </summary>
        private WeightUnit _weightUnits;

        #endregion

        #region Constructors

        public BagLoadBreakdownList()
        {
            _weightUnits = WeightUnit.Kgs;
        }

        public BagLoadBreakdownList(WeightUnit weightUnits)
        {
            _weightUnits = weightUnits;
        }

        #endregion

        #region Public Properties
        
		public WeightUnit WeightUnits
		{
			get { return _weightUnits; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Removing the match before adding keeps one item per category and status pair, as long as
        /// items enter through this method. The replacement goes to the end of the list, not to the
        /// old position. The argument and its BagLoadCategory must be non-null, or reading the key
        /// throws NullReferenceException.
        /// </summary>
        public void AddBagLoadBreakdown(BagLoadBreakdownItem bagLoadBreakdown)
        {
            BagLoadBreakdownItem existingBagLoadBreakdown;

            existingBagLoadBreakdown = this.GetBagLoadBreakdownByBagCategoryAndTrackingStatus(bagLoadBreakdown.BagLoadCategory.BagCategory
                                                                                            , bagLoadBreakdown.BagLoadCategory.BagTrackingStatus);

            if (existingBagLoadBreakdown != null)
            {
                this.Remove(existingBagLoadBreakdown);
            }

            this.Add(bagLoadBreakdown);
        }

        public BagLoadBreakdownItem GetBagLoadBreakdownByBagCategoryAndTrackingStatus(BagCategory bagCategory, BagTrackingStatus trackingStatus)
        {
            return this.SingleOrNull(x => x.BagLoadCategory.BagCategory.Equals(bagCategory)
                                            && x.BagLoadCategory.BagTrackingStatus.Equals(trackingStatus));
        }

        public bool HasBagLoadBreakdownWithBagCategoryAndTrackingStatus(BagCategory bagCategory, BagTrackingStatus trackingStatus)
        {
            // Only reports whether at least one item has this pair.
            return this.Any(x => x.BagLoadCategory.BagCategory.Equals(bagCategory)
                                    && x.BagLoadCategory.BagTrackingStatus.Equals(trackingStatus));
        }

        public BagLoadBreakdownList GetBagLoadBreakdownByBagCategory(BagCategory bagCategory)
        {
            // Filtering by Checked, for example, keeps every Checked item whatever its tracking
            // status.
            return this.Where(x => x.BagLoadCategory.BagCategory.Equals(bagCategory)).ToObjectList<BagLoadBreakdownItem, BagLoadBreakdownList>();
        }

        public BagLoadBreakdownList GetBagLoadBreakdownByTrackingStatus(BagTrackingStatus trackingStatus)
        {
            return this.Where(x => x.BagLoadCategory.BagTrackingStatus.Equals(trackingStatus)).ToObjectList<BagLoadBreakdownItem, BagLoadBreakdownList>();
        }
        #endregion
    }
}
