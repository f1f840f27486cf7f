/*
 * Collects BagReportItem rows and derives report figures from them: two sub-lists filtered by
 * owner group, plus counts and pound and kilogram weight totals by checked-bag class and by
 * miscellaneous owner type. Every member is a read-only LINQ query over the current contents that
 * runs again on each read, so results follow any Add or Remove, and each read costs one pass over
 * the list. All members skip items whose IsDeleted is true. The count and weight totals do not
 * filter by owner, so they cover whatever list they are read from; reading them from PassengerBags
 * or MiscellaneousBags limits them to that group.
 */
using System.Linq;
using System.Collections.Generic;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;


namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// BagReportList
    /// </summary>
    public class BagReportList : List<BagReportItem>
    {
        #region Public Bag Report Members

        /// <summary>
        /// BagReportList.PassengerBags
        /// </summary>
        public BagReportList PassengerBags
        {
            get
            {
                // Selects OwnerType Passenger only, so Reservation-owned bags, which
                // BagReportItem.GroupByOwnerCategory places in the Passenger group, are not
                // included; ToList<BagReportItem, BagReportList> turns the result into a
                // BagReportList so the totals below can be read from it.
                return this.Where(x => !x.IsDeleted && x.OwnerType == BagOwnerType.Passenger).ToList<BagReportItem, BagReportList>();
            }
        }

        /// <summary>
        /// BagReportList.MiscellaneousBags
        /// </summary>
        public BagReportList MiscellaneousBags
        {
            get
            {
                // Keeps the same four owner types that BagReportItem.GroupByOwnerCategory treats
                // as Miscellaneous, leaving out deleted items.
                return this.Where(x =>
                    !x.IsDeleted && (x.OwnerType == BagOwnerType.Staff
                    || x.OwnerType == BagOwnerType.Rush
                    || x.OwnerType == BagOwnerType.Comat
                    || x.OwnerType == BagOwnerType.Comail)).ToList<BagReportItem, BagReportList>();
            }
        }

        #region Passengers

        /// <summary>
        /// BagReportList.TotalCheckedNonHeavyOversizedBags
        /// </summary>
        public int TotalCheckedNonHeavyOversizedBags
        {
            // Returns 0 for an empty list or when no item matches.
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedNonHeavyOversized == true).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedNonHeavyOversizedStandardBagsWeightLbs
        /// </summary>
        public int TotalCheckedNonHeavyOversizedStandardBagsWeightLbs
        {
            // Adds the matching items' WeightLbs as decimals and then converts the sum to int with
            // ToNullSafeInt; the Kgs variants do the same with WeightKgs, and both read the stored
            // per-unit fields, not Weight.
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedNonHeavyOversized == true).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedNonHeavyOversizedStandardBagsWeightKgs
        /// </summary>
        public int TotalCheckedNonHeavyOversizedStandardBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedNonHeavyOversized == true).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyBags
        /// </summary>
        public int TotalCheckedHeavyBags
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavy == true).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyBagsWeightLbs
        /// </summary>
        public int TotalCheckedHeavyBagsWeightLbs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavy == true).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyBagsWeightKgs
        /// </summary>
        public int TotalCheckedHeavyBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavy == true).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedOversizedBags
        /// </summary>
        public int TotalCheckedOversizedBags
        {
            // Unlike the other class totals, this filter checks IsOversized alone, so it also
            // counts oversized bags that are heavy or not checked; the matching weight totals use
            // the same filter.
            get { return this.Where(x => x.IsDeleted == false && x.IsOversized == true).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedOversizedBagsWeightLbs
        /// </summary>
        public int TotalCheckedOversizedBagsWeightLbs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsOversized == true).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedOversizedBagsWeightKgs
        /// </summary>
        public int TotalCheckedOversizedBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsOversized == true).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyOversizedBags
        /// </summary>
        public int TotalCheckedHeavyOversizedBags
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavyOversized == true).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyOversizedBagsWeightLbs
        /// </summary>
        public int TotalCheckedHeavyOversizedBagsWeightLbs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavyOversized == true).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedHeavyOversizedBagsWeightKgs
        /// </summary>
        public int TotalCheckedHeavyOversizedBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedHeavyOversized == true).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedBags
        /// </summary>
        public int TotalCheckedBags
        {
            // The checked and carry-on totals together cover every non-deleted item, because each
            // item has IsCheckedBag either true or false.
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == true).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedBagsWeightLbs
        /// </summary>
        public int TotalCheckedBagsWeightLbs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == true).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCheckedBagsWeightKgs
        /// </summary>
        public int TotalCheckedBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == true).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCarryOnBags
        /// </summary>
        public int TotalCarryOnBags
        {
            // Counts as carry-on any non-deleted item with IsCheckedBag false, whatever its owner
            // type.
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == false).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCarryOnBagsWeightLbs
        /// </summary>
        public int TotalCarryOnBagsWeightLbs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == false).Sum(x => x.WeightLbs).ToNullSafeInt(); }
        }

        /// <summary>
        /// BagReportList.TotalCarryOnBagsWeightKgs
        /// </summary>
        public int TotalCarryOnBagsWeightKgs
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedBag == false).Sum(x => x.WeightKgs).ToNullSafeInt(); }
        }
        #endregion Passengers


        #region Miscellaneous

        /// <summary>
        /// BagReportList.TotalRushBags
        /// </summary>
        public int TotalRushBags
        {
            // Each miscellaneous count matches one owner type and has no weight total; the Rush,
            // Crew, Comat and Comail counts add up to MiscellaneousBags.Count.
            get { return this.Where(x => x.IsDeleted == false && x.OwnerType == BagOwnerType.Rush).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalCrewBags
        /// </summary>
        public int TotalCrewBags
        {
            // Counts crew bags by OwnerType Staff, the same test as BagReportItem.IsCrewBag.
            get { return this.Where(x => x.IsDeleted == false && x.OwnerType == BagOwnerType.Staff).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalComatBags
        /// </summary>
        public int TotalComatBags
        {
            get { return this.Where(x => x.IsDeleted == false && x.OwnerType == BagOwnerType.Comat).Count(); }
        }

        /// <summary>
        /// BagReportList.TotalComailBags
        /// </summary>
        public int TotalComailBags
        {
            get { return this.Where(x => x.IsDeleted == false && x.OwnerType == BagOwnerType.Comail).Count(); }
        }
        #endregion Miscellaneous

        #endregion Public Bag Report Members
    }
}
