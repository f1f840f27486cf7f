/*
 * Holds a list of bags and answers queries over it: counts, weights, filtered sub-lists and yes/no
 * checks. Most queries run through two filters: GetBags, which takes a BagFilter, and
 * GetBagsByCategoryAndCheckInStatus, which takes BagCategory and BagCheckInStatus flags. The
 * count, weight, BSM and connect-airline helpers are thin wrappers over these two. Tracking
 * queries hand a BagFilter to each bag's own tracking methods and expect SetBagsTrackingDetails to
 * have filled TrackingDetails first. The average-weight and bag-type-name paths read each bag's
 * BagType, which SetBagTypes fills from a BagTypes list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Bags : BaseObjectList<Bag>
    {
        public Bags() : base() { }
                
        /// <summary>
        /// Return slash separated bags as formatted string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string bagNumbers = string.Empty;
            foreach (Bag bag in this)
            {
                // Every bag number gets a trailing " / ", so two bags numbered 12 and 15 build "12
                // / 15 / " at this point.
                bagNumbers += $"{bag.BagNo}" + " / ";
            }
            if (!string.IsNullOrEmpty(bagNumbers))
            {
                // Cuts at the last slash and trims, so "12 / 15 / " becomes "12 / 15". An empty
                // list skips this step and returns an empty string.
                bagNumbers = bagNumbers.Substring(0, bagNumbers.LastIndexOf("/")).Trim();
            }
            return bagNumbers;
        }

        public bool IsDirty
        {
            get
            {
                // True as soon as one bag is dirty. The setter below pushes the same value onto
                // every bag in the list.
                return this.Any(x => x.IsDirty);
            }
            set
            {
                this.ToList().ForEach(x => x.IsDirty = value);
            }
        }

        public bool IsValid
        {
            get
            {
                // All returns true for an empty list, so a list with no bags counts as valid.
                return this.All(x => x.IsValid);
            }
        }

        public bool HasZeroWeightBag
        {
            get
            {
                // Deleted bags and bags whose IsRemoteCreatedLocation is set are not counted, even
                // when their weight is zero.
                return this.Any(x => x.IsDeleted == false && x.Weight == 0 && x.IsRemoteCreatedLocation == false);
            }
        }

        public Bag GetBag(BagFilter filter)
        {
            // GetBags never receives null here, because GetBags swaps a null filter for an empty
            // BagFilter.
            var bags = GetBags(filter);

            // A bag comes back only when exactly one bag matches. No match, or two or more
            // matches, gives null.
            if (bags != null && bags.Count == 1)
            {
                return bags.First();
            }

            return null;
        }

        public Bags GetBags(BagFilter filter = null)
        {
            if (filter == null)
            {
                // An empty BagFilter leaves every criterion unset, so a null filter returns all
                // bags.
                filter = new BagFilter();
            }

            // Each criterion is skipped when its filter value is null; criteria that are set are
            // joined with AND. String fields compare case-insensitively. An OwnerIDs list that is
            // empty but not null matches no bag. TrackingStatus and LastTrackingActivity pass the
            // whole filter to the bag's own methods, which can read other filter fields.
            return this
                .Where(x => (!filter.BagID.HasValue || filter.BagID.Equals(x.ID))
                            && (!filter.OwnerType.HasValue || filter.OwnerType.Equals(x.OwnerType))
                            && (!filter.OwnerID.HasValue || filter.OwnerID.Equals(x.OwnerID))
                            && (filter.OwnerIDs == null || filter.OwnerIDs.Contains(x.OwnerID))
                            && (filter.CarrierCode == null || filter.CarrierCode.Equals(x.IssuedByCarrierCode, StringComparison.OrdinalIgnoreCase))
                            && (filter.OriginAirport == null || filter.OriginAirport.Equals(x.IssuedByAirportCode, StringComparison.OrdinalIgnoreCase))
                            && (!filter.BagTypeID.HasValue || filter.BagTypeID.Equals(x.BagTypeID))
                            && (filter.BagTypeName == null || filter.BagTypeName.Equals(x.BagTypeName, StringComparison.OrdinalIgnoreCase))
                            && (filter.BagNo == null || filter.BagNo.Equals(x.BagNo, StringComparison.OrdinalIgnoreCase))
                            && (filter.LicensePlateNo == null || filter.LicensePlateNo.Equals(x.BagTagLicensePlateNo, StringComparison.OrdinalIgnoreCase))
                            && (!filter.IsCheckedBag.HasValue || filter.IsCheckedBag.Equals(x.IsCheckedBagType))
                            && (!filter.IsCarryOnBag.HasValue || filter.IsCarryOnBag.Equals(x.IsCarryOnBagType))
                            && (!filter.IsManualBagNo.HasValue || filter.IsManualBagNo.Equals(x.IsManualBagNo))
                            && (!filter.IsExcess.HasValue || filter.IsExcess.Equals(x.IsExcess))
                            && (!filter.IsHeavy.HasValue || filter.IsHeavy.Equals(x.IsHeavy))
                            && (!filter.IsPrePaid.HasValue || filter.IsPrePaid.Equals(x.IsPrePaid))
                            && (!filter.IsGateCheck.HasValue || filter.IsGateCheck.Equals(x.IsGateCheck))
                            && (!filter.IsPriority.HasValue || filter.IsPriority.Equals(x.IsPriority))
                            && (!filter.CreatedLocation.HasValue || filter.CreatedLocation.Equals(x.CreatedLocation))
                            && (!filter.IsPrinted.HasValue || filter.IsPrinted.Equals(x.IsPrinted))
                            && (!filter.IsActivated.HasValue || filter.IsActivated.Equals(x.IsActivated))
                            && (!filter.IsBsmRequired.HasValue || filter.IsBsmRequired.Equals(x.IsBsmRequired))
                            && (!filter.IsBsmSent.HasValue || filter.IsBsmSent.Equals(x.IsBsmSent))
                            && (!filter.OverrideStatus.HasValue || filter.OverrideStatus.Equals(x.OverrideStatus))
                            && (!filter.IsDamaged.HasValue || filter.IsDamaged.Equals(x.IsDamaged))
                            && (!filter.IsDeleted.HasValue || filter.IsDeleted.Equals(x.IsDeleted))
                            && (!filter.TrackingStatus.HasValue || x.HasTrackingStatus(filter))
                            && (!filter.LastTrackingActivity.HasValue || x.IsLastTrackingActivity(filter)))
                .ToObjectList<Bag, Bags>();
        }

        public Bag GetBagByBagTypeName(string bagTypeName)
        {
            // Compares BagType.Name with the exact case, unlike the case-insensitive BagTypeName
            // match in GetBags. It reads each bag's BagType, so SetBagTypes must have filled it.
            return this.SingleOrNull(x => x.BagType.Name == bagTypeName && x.IsDeleted == false);
        }

        public Bags GetBagsByCategoryAndCheckInStatus(BagCategory category = BagCategory.Any, BagCheckInStatus status = BagCheckInStatus.Any, List<string> includeBagTypes = null, List<string> excludeBagTypes = null)
        {
            IEnumerable<Bag> filteredBags = null;
            // Used as the accumulator. It starts empty, so only bags added by one of the category
            // Unions below survive when the category branch is taken.
            IEnumerable<Bag> noBagsWithCatFilter = new Bags();

            var checkedAndMiscellaneousBagCatFound = category.HasAnyFlags(BagCategory.Any
                             , BagCategory.Checked
                             , BagCategory.CarryOn
                             , BagCategory.Valet
                             , BagCategory.Crew
                             , BagCategory.CabinItems
                             , BagCategory.Miscellaneous);

            var checkedAndMiscBagCatFound = category.HasAnyFlags(BagCategory.Any
                        , BagCategory.Checked
                        , BagCategory.Valet
                        , BagCategory.Crew
                        , BagCategory.CabinItems
                        , BagCategory.Miscellaneous);

            var cabinBagCatFound = category.HasAnyFlags(BagCategory.Any
                        , BagCategory.CarryOn);

            filteredBags = this;

            // If the category matches one of the bag-category type sets declared on Bag, the
            // result is built up one flag at a time. Otherwise every bag is kept, and only the
            // later flags narrow the list.
            if (category.HasAnyFlags(Bag.CheckedAndMiscellaneousBagCategoryTypes, Bag.CarryOnBagCategoryTypes))
            {

                if (category.HasFlag(BagCategory.Checked))
                {
                    // Union drops items already present. Both sides come from this same list, so a
                    // bag that matches two category flags appears once. For example, Checked|Valet
                    // gives passenger checked-type bags plus valet-owned bags.
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.Passenger && x.IsCheckedBagType));
                }

                if (category.HasFlag(BagCategory.CarryOn))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.Passenger && x.IsCarryOnBagType));
                }

                if (category.HasFlag(BagCategory.Valet))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.Valet));
                }

                if (category.HasFlag(BagCategory.Crew))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.Crew));
                }

                if (category.HasFlag(BagCategory.CabinItems))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.FlightCabinCrewBag));
                }

                if (category.HasFlag(BagCategory.Miscellaneous))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Union(filteredBags.Where(x => x.OwnerType == BagOwnerType.AgentBag));
                }
            }
            else
            {
                noBagsWithCatFilter = filteredBags;
            }

            // The activation, print and BSM status filters apply only in this case. Otherwise
            // those status flags are ignored, but the deleted flags further down still apply.
            if (checkedAndMiscBagCatFound
                || category.HasFlag(BagCategory.GateChecked))
            {

                // If a status sets both the positive and the negative flag, the positive flag wins
                // because of the else-if. The same holds for the Printed, BsmRequired and BsmSent
                // pairs below.
                if (status.HasFlag(BagCheckInStatus.Activated))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsActivated);
                }
                else if (status.HasFlag(BagCheckInStatus.NotActivated))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsActivated == false);
                }

                if (status.HasFlag(BagCheckInStatus.Printed))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsPrinted);
                }
                else if (status.HasFlag(BagCheckInStatus.NotPrinted))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsPrinted == false);
                }

                if (status.HasFlag(BagCheckInStatus.BsmRequired))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsBsmRequired);
                }
                else if (status.HasFlag(BagCheckInStatus.NotBsmRequired))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsBsmRequired == false);
                }

                if (status.HasFlag(BagCheckInStatus.BsmSent))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsBsmSent);
                }
                else if (status.HasFlag(BagCheckInStatus.NotBsmSent))
                {
                    noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsBsmSent == false);
                }
            }

            // The category flag pairs below work like the status pairs: the positive flag is
            // checked first and takes precedence over its negative.
            if (category.HasFlag(BagCategory.GateChecked))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsGateCheck);
            }
            else if (category.HasFlag(BagCategory.NotGateChecked))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsGateCheck == false);
            }

            if (category.HasFlag(BagCategory.Priority))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsPriority);
            }
            else if (category.HasFlag(BagCategory.NonPriority))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsPriority == false);
            }

            if (category.HasFlag(BagCategory.Heavy))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsHeavy);
            }
            else if (category.HasFlag(BagCategory.NotHeavy))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsHeavy == false);
            }

            if (category.HasFlag(BagCategory.Oversized))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsOversized);
            }
            else if (category.HasFlag(BagCategory.NotOversized))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsOversized == false);
            }

            if (category.HasFlag(BagCategory.Excess))
            {
                // A bag counts as excess if it is flagged excess or has any excess weight.
                // NotExcess requires both conditions to be absent.
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsExcess || x.ExcessWeight > 0);
            }
            else if (category.HasFlag(BagCategory.NotExcess))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsExcess == false && x.ExcessWeight == 0);
            }

            // Here NotDeleted is tested first, so a status that sets both NotDeleted and Deleted
            // keeps only bags that are not deleted.
            if (status.HasFlag(BagCheckInStatus.NotDeleted))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsDeleted == false);
            }
            else if (status.HasFlag(BagCheckInStatus.Deleted))
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => x.IsDeleted);
            }

            if (includeBagTypes != null)
            {
                // Bag type names match case-insensitively. A null list means no restriction, but
                // an empty include list removes every bag.
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => includeBagTypes.Contains(x.BagTypeName, StringComparer.OrdinalIgnoreCase));
            }

            if (excludeBagTypes != null)
            {
                noBagsWithCatFilter = noBagsWithCatFilter.Where(x => excludeBagTypes.Contains(x.BagTypeName, StringComparer.OrdinalIgnoreCase) == false);
            }

            // Every Where above is deferred and is only evaluated here, when the result is copied
            // into a new Bags list.
            return noBagsWithCatFilter.ToObjectList<Bag, Bags>();
        }

        public bool HasBagsByCategoryAndCheckInStatus(BagCategory category, BagCheckInStatus status)
        {
            return GetBagsByCategoryAndCheckInStatus(category, status).Count() > 0;
        }

        public Bags GetActiveBags()
        {
            // Sorted by PieceNo. OrderBy is stable, so bags with the same piece number keep their
            // list order.
            return this.Where(x => x.IsDeleted == false).OrderBy(x => x.PieceNo).ToObjectList<Bag, Bags>();
        }

        public Bags GetActivatedBagTagBags(BagCategory category)
        {
            Bags bags = null;
            // Despite the variable name, this keeps bags that are printed and not deleted in the
            // given category. Activation is not tested.
            Bags activatedCheckedNBagsWithoutTags = GetBagsByCategoryAndCheckInStatus(category, BagCheckInStatus.Printed | BagCheckInStatus.NotDeleted);
            bags = GetBagsByCategoryAndCheckInStatus(BagCategory.GateChecked, BagCheckInStatus.NotDeleted);

            // Gate-checked, non-deleted bags from the second call are added. Union lists a bag
            // found by both calls only once.
            return activatedCheckedNBagsWithoutTags.Union(bags).ToObjectList<Bag, Bags>();
        }

        public Bags GetNotActivatedBagTagBags(BagCategory category, bool includeDeleted = true)
        {
            Bags bags = null;
            // Bags in the category that are not activated and not deleted.
            Bags notActivatedBagsMiscWithoutTags = GetBagsByCategoryAndCheckInStatus(category, BagCheckInStatus.NotActivated | BagCheckInStatus.NotDeleted);

            if (includeDeleted)
            {
                // With the default includeDeleted = true, deleted bags in the category are added
                // whatever their activation state.
                bags = GetBagsByCategoryAndCheckInStatus(category, BagCheckInStatus.Deleted);
            }
            else
            {
                bags = new Bags();
            }

            return notActivatedBagsMiscWithoutTags.Union(bags).ToObjectList<Bag, Bags>();
        }

        public static int GetStandardBagsCountForConnectAirlines(Bags bags)
        {
            // A null or empty list gives 0 without running any filter.
            if (bags == null || bags.Count == 0)
            {
                return 0;
            }

            // Normal bags not gate checked, neither heavy nor oversized, not deleted, excluding valet by bag type name.
            int standardNCCBagsCount = bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked
                                                                                   | BagCategory.NotHeavy
                                                                                   | BagCategory.NotOversized
                                                                                   | BagCategory.NotGateChecked
                                                                                   , BagCheckInStatus.NotDeleted
                                                                                   , null
                                                                                   , new List<string> { "Valet" });

            // Normal bags gate checked, neither heavy nor oversized, not deleted, excluding valet by bag type name.
            int valetNCCMBagsCount = bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked
                                                                                   | BagCategory.NotHeavy
                                                                                   | BagCategory.NotOversized
                                                                                   | BagCategory.GateChecked
                                                                                   , BagCheckInStatus.NotDeleted
                                                                                   , null
                                                                                   , new List<string> { "Valet" });

            // The two counts differ only in the gate-checked flag. Together they cover non-heavy,
            // non-oversized checked bags that are not deleted and not of the "Valet" type, whether
            // gate checked or not.
            return (standardNCCBagsCount + valetNCCMBagsCount);
        }

        public static int GetHeavyBagsCountForConnectAirlines(Bags bags)
        {
            if (bags == null || bags.Count == 0)
            {
                return 0;
            }

            // The three terms are disjoint: heavy only, oversized only, and both. A bag that is
            // both heavy and oversized is therefore counted once, by the third term. Because of
            // the NotDeleted status, deleted bags are not counted.
            return bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked | BagCategory.Heavy | BagCategory.NotOversized, BagCheckInStatus.NotDeleted) +
                bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked | BagCategory.NotHeavy | BagCategory.Oversized, BagCheckInStatus.NotDeleted) +
                bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked | BagCategory.Heavy | BagCategory.Oversized, BagCheckInStatus.NotDeleted);
        }

        public static int GetValetBagsCountForConnectAirlines(Bags bags)
        {
            if (bags == null || bags.Count == 0)
            {
                return 0;
            }

            // Normal bags not gate checked and not deleted, include valet by bag type name.
            return bags.GetBagsCountByCategoryAndCheckInStatus(BagCategory.Checked
                                                               | BagCategory.NotGateChecked
                                                               , BagCheckInStatus.NotDeleted
                                                               , new List<string> { "Valet" }
                                                               , null);
        }

        public int GetBagsCount(bool includeDeleted = false)
        {
            // By default only bags that are not deleted are counted. With includeDeleted set,
            // Count covers the whole list.
            return this.Where(x => includeDeleted || x.IsDeleted == false).Count();
        }

        public decimal GetBagsWeight(WeightUnit flightWeightUnits, WeightType weightType = WeightType.Actual, int heavyBagAverageWeight = 0, bool includeDeleted = false)
        {
            // In Actual mode this sums each bag's Weight. In Average mode it uses
            // heavyBagAverageWeight for heavy checked-type bags when that value is positive, and
            // the bag type's default average for the flight's unit otherwise. For example, with a
            // value of 32 and three bags whose type default is 23 kg, one of them heavy and
            // checked, the sum is 32 + 23 + 23 = 78.
            return this.Where(x => includeDeleted || x.IsDeleted == false).Sum(x =>
            {

                if (weightType == WeightType.Average)
                {
                    if (x.IsCheckedBagType && x.IsHeavy && heavyBagAverageWeight > 0)
                    {
                        return heavyBagAverageWeight;
                    }
                    else if (flightWeightUnits == WeightUnit.Kgs)
                    {
                        return x.BagType.DefaultAverageWeightKgs;
                    }
                    else
                    {
                        return x.BagType.DefaultAverageWeightLbs;
                    }
                }
                else
                {
                    return x.Weight;
                }
            });
        }

        public int GetBagsCountByCategoryAndCheckInStatus(BagCategory category, BagCheckInStatus status, List<string> includeBagTypes = null, List<string> excludeBagTypes = null)
        {
            return GetBagsByCategoryAndCheckInStatus(category, status, includeBagTypes, excludeBagTypes).Count();
        }

        public decimal GetBagsWeightByCategoryAndCheckInStatus(BagCategory category, BagCheckInStatus status, WeightUnit flightWeightUnits, WeightType weightType = WeightType.Actual, short heavyBagAverageWeight = 0)
        {
            // Uses the same per-bag weight rule as GetBagsWeight, but deleted bags are handled by
            // the status flags rather than by includeDeleted. Include and exclude type lists are
            // not passed on.
            return GetBagsByCategoryAndCheckInStatus(category, status).Sum(x =>
            {
                if (weightType == WeightType.Average)
                {
                    return (x.IsCheckedBagType && x.IsHeavy && heavyBagAverageWeight > 0) ? heavyBagAverageWeight :
                           ((flightWeightUnits == WeightUnit.Kgs) ? x.BagType.DefaultAverageWeightKgs : x.BagType.DefaultAverageWeightLbs);
                }
                else
                {
                    return x.Weight;
                }
            });
        }

        public bool HasActivatedBagTag
        {
            get
            {
                // A bag that is activated but deleted does not count.
                return this.Any(x => !x.IsDeleted && x.IsActivated);
            }
        }

        public bool IsActivatedBagTag(Guid bagID)
        {
            // This goes through GetBag, so an ID that matches no bag, or matches more than one,
            // gives false.
            var bag = GetBag(new BagFilter { BagID = bagID });

            bool isActivated = false;

            if (bag != null)
            {
                isActivated = bag.IsActivated && !bag.IsDeleted;
            }

            return isActivated;
        }

        public bool HasBsmRequiredBags(BagStatusIndicator? bagStatus = null)
        {
            bool hasBsmRequired = false;

            // Each named status is handed to the bag's own HasBsmRequirement. A null status, or
            // any other value, falls to the plain IsBsmRequired check, and deleted bags count
            // there too.
            if (bagStatus == BagStatusIndicator.Checked)
            {
                hasBsmRequired = this.Any(x => x.HasBsmRequirement(BagStatusIndicator.Checked));
            }
            else if (bagStatus == BagStatusIndicator.MiscellaneousWaitingForTag)
            {
                hasBsmRequired = this.Any(x => x.HasBsmRequirement(BagStatusIndicator.MiscellaneousWaitingForTag));
            }
            else if (bagStatus == BagStatusIndicator.MiscellaneousWithDeviceTag)
            {
                hasBsmRequired = this.Any(x => x.HasBsmRequirement(BagStatusIndicator.MiscellaneousWithDeviceTag));
            }
            else
            {
                hasBsmRequired = this.Any(x => x.IsBsmRequired);
            }

            return hasBsmRequired;
        }

        public Bags GetBsmRequiredBags()
        {
            return GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.BsmRequired);
        }

        public Bags GetBsmRequiredBags(BagStatusIndicator bagStatus, bool isDeletetedPassenger)
        {
            Bags bags = new Bags();

            // A deleted passenger takes precedence over bagStatus and returns every bag already
            // sent by BSM, with deletion not considered.
            if (isDeletetedPassenger)
            {
                bags = GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.BsmSent);
            }
            else if (bagStatus == BagStatusIndicator.Checked)
            {
                // Bags that are not deleted and need a BSM that has not yet been sent.
                bags = GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.NotDeleted | BagCheckInStatus.BsmRequired | BagCheckInStatus.NotBsmSent);
            }
            else if (bagStatus == BagStatusIndicator.MiscellaneousWaitingForTag)
            {
                bags = GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.NotDeleted | BagCheckInStatus.BsmRequired | BagCheckInStatus.BsmSent);
            }

            else if (bagStatus == BagStatusIndicator.MiscellaneousWithDeviceTag)
            {
                // Deleted bags that still carry the BSM-required flag. Any bagStatus not handled
                // above returns the empty list created at the start.
                bags = GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.Deleted | BagCheckInStatus.BsmRequired);
            }

            return bags;
        }

        public Bags GetBsmSentBags()
        {
            return GetBagsByCategoryAndCheckInStatus(Bag.CheckedAndMiscellaneousBagCategoryTypes, BagCheckInStatus.BsmSent);
        }

        public void SetBagsTrackingDetails(BagTrackingList bagTrackings)
        {
            // A null or empty tracking list leaves every bag's existing TrackingDetails as it was.
            // Otherwise a bag with no matching entries gets an empty list.
            if (bagTrackings != null && bagTrackings.Count > 0)
            {
                foreach (var bag in this)
                {
                    // Trackings are matched by BagID. The Where runs once per bag, so the cost
                    // grows with bags times trackings.
                    bag.TrackingDetails = bagTrackings.Where(x => x.BagID.Equals(bag.ID)).ToObjectList<BagTracking, BagTrackingList>();
                }
            }
        }

        public Bags GetBagsWithTrackingStatus(BagFilter filter)
        {
            // The whole filter goes to each bag's HasTrackingStatus. Fields such as IsDeleted take
            // effect only if that method reads them, because GetBags is not used here.
            return this.Where(x => x.HasTrackingStatus(filter)).ToObjectList<Bag, Bags>();
        }

        public int TotalBagsWithTrackingStatus(BagFilter filter)
        {
            return GetBagsWithTrackingStatus(filter).Count;
        }

        public bool HasBagsWithTrackingStatus(BagFilter filter)
        {
            return TotalBagsWithTrackingStatus(filter) > 0;
        }

        public bool HaveSortedBags
        {
            get
            {
                var filter = new BagFilter
                {
                    TrackingStatus = BagTrackingStatus.Sorted,
                    IsDeleted = false
                };

                // IsDeleted = false reaches the bag only through HasTrackingStatus. The same
                // applies to HaveLoadedBags below.
                return HasBagsWithTrackingStatus(filter);
            }
        }

        public bool HaveLoadedBags
        {
            get
            {
                var filter = new BagFilter
                {
                    TrackingStatus = BagTrackingStatus.Loaded,
                    IsDeleted = false
                };

                return HasBagsWithTrackingStatus(filter);
            }
        }

        public Bags GetSortationContainerBags(FlightSegmentBagContainer bagContainer, bool includeGateCheckBags = false, bool isCurrentStatus = true)
        {
            Bags bags = null;

            // A real container selects bags whose last Sorted tracking was at this container's
            // number. Without a real ID, only the unassigned sortation number is handled, and any
            // other number returns null.
            if (bagContainer.ID != Guid.Empty)
            {
                if (isCurrentStatus)
                {
                    // The current view also drops bags that have a Loaded activity recorded after
                    // the Sorted one, so bags already loaded leave the container.
                    bags = this.Where(x => x.HasTrackingDetails && x.IsLastTrackingForActivity(new BagFilter { TrackingActivity = BagTrackingActivity.Sorted, SubLocation = bagContainer.Number }) && x.HasAnyTrackingActivitiesAfterTrackingActivity(BagTrackingActivity.Sorted, new List<BagTrackingActivity> { BagTrackingActivity.Loaded }) == false).ToObjectList<Bag, Bags>();
                }
                else
                {
                    bags = this.Where(x => x.HasTrackingDetails && x.IsLastTrackingForActivity(new BagFilter { TrackingActivity = BagTrackingActivity.Sorted, SubLocation = bagContainer.Number })).ToObjectList<Bag, Bags>();
                }
            }
            else if (bagContainer.Number.Equals(BagTracking.UNASSIGNED_SORTATION_LOCATION))
            {
                // The unassigned bucket holds bags that are not deleted, have tracking details and
                // are not yet sorted. Gate-checked bags are included only on request.
                bags = this.Where(x => x.IsDeleted == false && x.HasTrackingDetails && x.HasTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.NotSorted }) && (includeGateCheckBags || !x.IsGateCheck)).ToObjectList<Bag, Bags>();
            }

            return bags;
        }

        public Bags GetAircraftLoadBags(AircraftLoad aircraftLoad, FlightSegmentBagContainer bagContainer = null, string bagContainerPositions = "")
        {
            Bags filteredBags = null;

            if (aircraftLoad.ID != Guid.Empty)
            {
                // The location is the explicit container positions when given, otherwise the
                // description of the load's direction. The sub-location is the container number
                // when a container is passed, otherwise the hold.
                filteredBags = GetBagsWithTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.Loaded, Location = string.IsNullOrEmpty(bagContainerPositions) ? aircraftLoad.Direction.GetDescription() : bagContainerPositions, SubLocation = bagContainer == null ? aircraftLoad.Hold : bagContainer.Number });
            }
            else
            {
                // With no load ID, the hold value selects the bucket. A hold that matches none of
                // the three constants returns null.
                if (aircraftLoad.Hold.Equals(BagTracking.LOADED_LOADING_LOCATION))
                {
                    filteredBags = GetBagsWithTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.Loaded });
                }

                if (aircraftLoad.Hold.Equals(BagTracking.UNASSIGNED_LOADING_LOCATION))
                {
                    filteredBags = this.Where(x => x.IsDeleted == false && x.HasTrackingDetails && x.HasTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.NotLoaded })).ToObjectList<Bag, Bags>();
                }
                else if (aircraftLoad.Hold.Equals(BagTracking.OFFLOADED_LOADING_LOCATION))
                {
                    filteredBags = GetBagsWithTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.Offloaded }).ToObjectList<Bag, Bags>();
                }
            }

            return filteredBags;
        }

        public void SetSortationSeqNo()
        {
            int seqNo = 0;
            // ToList takes a snapshot of the selection before any bag is changed. Bags are
            // numbered from 1 by the timestamp of their last Sorted tracking: a bag sorted earlier
            // gets 1, the next gets 2. Bags that are not sorted keep whatever number they had.
            foreach (var sortedBag in this.Where(x => x.HasTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.Sorted })).OrderBy(x => x.GetLastTrackingForActivity(BagTrackingActivity.Sorted).TimestampUTC).ToList())
            {
                seqNo++;
                sortedBag.SetSortationSeqNo(seqNo);
            }
        }

        public void SetLoadingSeqNo()
        {
            int seqNo = 0;
            // Follows the same numbering rule as SetSortationSeqNo, using each bag's last Loaded
            // tracking.
            foreach (var loadedBag in this.Where(x => x.HasTrackingStatus(new BagFilter { TrackingStatus = BagTrackingStatus.Loaded })).OrderBy(x => x.GetLastTrackingForActivity(BagTrackingActivity.Loaded).TimestampUTC).ToList())
            {
                seqNo++;
                loadedBag.SetLoadingSeqNo(seqNo);
            }
        }

        public List<Guid> BagIDs
        {
            get
            {
                // Distinct means a repeated ID is returned once.
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        public List<Guid> BagOwnerIDs
        {
            get
            {
                // Distinct collapses bags of the same owner, so three bags from two passengers
                // give two IDs.
                return this.Select(x => x.OwnerID).Distinct().ToList();
            }
        }

        public string GetCheckedBagTags(string separator = " ")
        {
            // Takes every bag that is not deleted and has a license plate number, whatever its
            // type. Bags without a plate are skipped, so no empty entries appear between
            // separators.
            return string.Join(separator, this.Where(x => x.IsDeleted == false && !string.IsNullOrEmpty(x.BagTagLicensePlateNo)).Select(x => x.BagTagLicensePlateNo)).TrimEnd();
        }

        public void SetBagTypes(BagTypes bagTypes)
        {
            // A null or empty type list leaves every bag's current BagType unchanged.
            if (bagTypes != null && bagTypes.Count > 0)
            {
                foreach (var bag in this)
                {
                    // Each bag gets whatever SingleOrNull returns for its BagTypeID, which
                    // replaces any type it held before.
                    bag.BagType = bagTypes.SingleOrNull(x => x.ID.Equals(bag.BagTypeID));
                }
            }
        }
    }
}
