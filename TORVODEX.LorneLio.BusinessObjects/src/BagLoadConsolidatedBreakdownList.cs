/*
 * Holds consolidated breakdown items and derives totals over them. For each bag type it gives a
 * count and an actual-weight sum across every item, and it gives a count and weight for items
 * whose tracking status is Loaded. Items are found by location pair using a case-insensitive
 * ordinal comparison.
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
    
    public class BagLoadConsolidatedBreakdownList : BaseObjectList<BagLoadConsolidatedBreakdownItem>
    {
        #region Private Fields

        /// <summary>
        /// Defaults to Kgs in the parameterless constructor. There is no setter, so the unit cannot
        /// change after construction.
        /// </summary>
        private WeightUnit _weightUnits;

        #endregion

        #region Constructors

        public BagLoadConsolidatedBreakdownList()
        {
            _weightUnits = WeightUnit.Kgs;
        }

        public BagLoadConsolidatedBreakdownList(WeightUnit weightUnits)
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

        public BagLoadConsolidatedBreakdownItem GetBagLoadBreakdownByLocation(string location, string subLocation)
        {
            // A null argument never matches, because string.Equals with a null value returns
            // false. An item whose Location or SubLocation was set to null makes the search throw
            // instead. For example, "Hold 1" matches an item stored as "HOLD 1".
            return this.SingleOrNull(x => x.Location.Equals(location, StringComparison.OrdinalIgnoreCase) && x.SubLocation.Equals(subLocation, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Each total is 0 for an empty list. Enumerable.Sum over int checks for overflow, so a sum
        /// past int.MaxValue throws OverflowException.
        /// </summary>
        public int TotalCheckedBagsCount()
		{
			return this.Sum(x => x.CheckedBagsLoad.BagsCount);
        }

		public int TotalCheckedBagsWeight()
		{
			return this.Sum(x => x.CheckedBagsLoad.BagsActualWeight);
        }

        public int TotalPriortyBagsCount()
        {
            return this.Sum(x => x.PriorityBagsLoad.BagsCount);
        }

		public int TotalPriorityBagsWeight()
		{
			return this.Sum(x => x.PriorityBagsLoad.BagsActualWeight);
        }

        public int TotalGateBagsCount()
        {
            return this.Sum(x => x.GateBagsLoad.BagsCount);
        }

        public int TotalGateBagsWeight()
        {
            return this.Sum(x => x.GateBagsLoad.BagsActualWeight);
        }

        public int TotalCrewBagsCount()
        {
            return this.Sum(x => x.CrewBagsLoad.BagsCount);
        }

        public int TotalCrewBagsWeight()
        {
            return this.Sum(x => x.CrewBagsLoad.BagsActualWeight);
        }

        public int TotalRushBagsCount()
        {
            return this.Sum(x => x.RushBagsLoad.BagsCount);
        }

        public int TotalRushBagsWeight()
        {
            return this.Sum(x => x.RushBagsLoad.BagsActualWeight);
        }

        public int TotalComatBagsCount()
		{
			return this.Sum(x => x.ComatBagsLoad.BagsCount);
        }

		public int TotalComatBagsWeight()
		{
			return this.Sum(x => x.ComatBagsLoad.BagsActualWeight);
        }

        public int TotalComailBagsCount()
        {
            return this.Sum(x => x.ComailBagsLoad.BagsCount);
        }

        public int TotalComailBagsWeight()
        {
            return this.Sum(x => x.ComailBagsLoad.BagsActualWeight);
        }

        public int TotalLoadedBagsCount()
        {
            // Only items with status Loaded count, each adding its TotalBagsCount. For example,
            // Loaded items with 10 and 5 bags plus a NotSet item with 7 give 15.
            return this.Where(x => x.TrackingStatus == BagTrackingStatus.Loaded).Sum(x => x.TotalBagsCount);
        }

        public int TotalLoadedBagsWeight()
        {
            // Uses the same filter as TotalLoadedBagsCount, summing each item's TotalBagsWeight of
            // actual weights.
            return this.Where(x => x.TrackingStatus == BagTrackingStatus.Loaded).Sum(x => x.TotalBagsWeight);
        }

        #endregion
    }
}
