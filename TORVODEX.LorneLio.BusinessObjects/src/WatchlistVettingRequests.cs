/*
 * Holds a list of watchlist vetting transactions and answers counting and filtering questions over
 * it for a chosen source filter and the user's carrier codes. AddTransaction guards insertion with
 * the duplicate check in HasWatchlistVettingTransaction. The filtered counters and list getters
 * share one predicate. A transaction passes the source part when the filter is "Show All", or when
 * its ImportedFrom matches and its carrier agrees. It passes the user part when the code list is
 * null, contains an empty string, or contains its carrier. GetImportedFromFilters builds the
 * filter choices those methods take.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistVettingRequests : BaseObjectList<WatchlistVettingTransaction>
    {
        #region Constructor
        public WatchlistVettingRequests() : base() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true only when the item was appended. A null argument, or a transaction that
        /// duplicates one already present, leaves the list unchanged and returns false.
        /// </summary>
        public bool AddTransaction(WatchlistVettingTransaction watchlistVetTransaction)
        {
            var isAdded = false;

            if (watchlistVetTransaction != null)
            {
                if (!this.HasWatchlistVettingTransaction(watchlistVetTransaction))
                {
                    this.Add(watchlistVetTransaction);
                    isAdded = true;
                }
            }
            return isAdded;
        }

        /// <summary>
        /// Duplicates are judged on carrier, last, first and middle name, and import source,
        /// compared ordinally ignoring case, plus an exact DOB match, where two null DOBs count as
        /// equal. ID and the other fields are ignored, so two records with different IDs but the
        /// same person data are duplicates.
        /// </summary>
        public bool HasWatchlistVettingTransaction(WatchlistVettingTransaction transactionToCheck)
        {
            return this.Any(x => x.CarrierCode.Equals(transactionToCheck.CarrierCode, StringComparison.OrdinalIgnoreCase) &&
                                 x.LastName.Equals(transactionToCheck.LastName, StringComparison.OrdinalIgnoreCase) &&
                                 x.FirstName.Equals(transactionToCheck.FirstName, StringComparison.OrdinalIgnoreCase) &&
                                 x.MiddleName.Equals(transactionToCheck.MiddleName, StringComparison.OrdinalIgnoreCase) &&
                                 x.DOB.Equals(transactionToCheck.DOB) &&
                                 x.ImportedFrom.Equals(transactionToCheck.ImportedFrom, StringComparison.OrdinalIgnoreCase));
        }

        public int TotalRecordsCount()
        {
            return this.Count;
        }

        /// <summary>
        /// Example with userCarrierCodes null: filter (carrier "AB", source "File1") counts a
        /// transaction with carrier "ab" from "FILE1" and one with an empty carrier from "File1",
        /// but not one from carrier "CD". List.Contains is case-sensitive, so a user code "AB" does
        /// not admit carrier "ab". The "Show All" test is also case-sensitive.
        /// </summary>
        public int TotalRecordsCount(WatchlistImportedFromFilter filter, List<string> userCarrierCodes)
        {
            return this.Where(x => (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                   (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                                  .Count();
        }

        /// <summary>
        /// Sums the per-transaction match counts of the chosen type, so it counts matches, not
        /// transactions. Any other type yields 0.
        /// </summary>
        public int PotentialWatchlistMatchesCount(WatchlistType watchlistType)
        {
            switch (watchlistType)
            {
                case WatchlistType.NoFly:
                    return this.Sum(x => x.NoFlyMatchCount);
                case WatchlistType.Prevent:
                    return this.Sum(x => x.PreventMatchCount);
                case WatchlistType.Selectee:
                    return this.Sum(x => x.SelecteeMatchCount);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unlike the overload above, this counts transactions that have at least one match of the
        /// type and pass the shared filter. Example: two transactions with NoFly counts 3 and 0
        /// give 3 from the unfiltered sum but 1 here, under "Show All" with null carrier codes.
        /// </summary>
        public int PotentialWatchlistMatchesCount(WatchlistType watchlistType, WatchlistImportedFromFilter filter, List<string> userCarrierCodes)
        {
            switch (watchlistType)
            {
                case WatchlistType.NoFly:
                    return this.Where(x => x.HasNoFlyMatches &&
                                           (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                       x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                           (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                               .Count();
                case WatchlistType.Prevent:
                    return this.Where(x => x.HasPreventMatches &&
                                           (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                       x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                           (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                               .Count();
                case WatchlistType.Selectee:
                    return this.Where(x => x.HasSelecteeMatches &&
                                           (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                       x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                           (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                               .Count();
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Evaluates the three types in order and stops at the first positive count, so one call
        /// may scan the list up to three times.
        /// </summary>
        public bool HasPotentialMatches(WatchlistImportedFromFilter filter, List<string> userCarrierCodes)
        {
            return this.PotentialWatchlistMatchesCount(WatchlistType.NoFly, filter, userCarrierCodes) > 0 || this.PotentialWatchlistMatchesCount(WatchlistType.Prevent, filter, userCarrierCodes) > 0 || this.PotentialWatchlistMatchesCount(WatchlistType.Selectee, filter, userCarrierCodes) > 0;
        }

        /// <summary>
        /// Returns the passing transactions wrapped in a new WatchlistVettingRequests via
        /// ToObjectList. This list itself is not modified.
        /// </summary>
        public WatchlistVettingRequests GetTransactionsByFilter(WatchlistImportedFromFilter filter, List<string> userCarrierCodes)
        {
            return this.Where(x => (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                   (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                       .ToObjectList<WatchlistVettingTransaction, WatchlistVettingRequests>();
        }

        /// <summary>
        /// Makes the same selection as GetTransactionsByFilter, narrowed to transactions with any
        /// NoFly, Prevent or Selectee match.
        /// </summary>
        public WatchlistVettingRequests GetTransactionsWithPotentialMatches(WatchlistImportedFromFilter filter, List<string> userCarrierCodes)
        {
            return this.Where(x => x.HasPotentialMatches &&
                                   (filter.ImportedFrom.Equals("Show All") || (string.IsNullOrEmpty(filter.CarrierCode) || string.IsNullOrEmpty(x.CarrierCode) || x.CarrierCode.Equals(filter.CarrierCode, StringComparison.OrdinalIgnoreCase)) &&
                                                                                x.ImportedFrom.Equals(filter.ImportedFrom, StringComparison.OrdinalIgnoreCase)) &&
                                   (userCarrierCodes == null || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode)))
                       .ToObjectList<WatchlistVettingTransaction, WatchlistVettingRequests>();
        }

        /// <summary>
        /// Builds the filter choices in display order: an optional "Show All" entry first, then one
        /// entry per distinct carrier and source pair the user may see. With userCarrierCodes null
        /// only "Show All" can be returned, and in an auto vetting environment the result is then
        /// empty.
        /// </summary>
        public List<WatchlistImportedFromFilter> GetImportedFromFilters(List<string> userCarrierCodes = null)
        {
            var importedFromFilters = new List<WatchlistImportedFromFilter>();
            if (!ContextHelper.ApplicationSettings.IsAutoWatchlistVetEnvironment)
            {
                importedFromFilters.Add(new WatchlistImportedFromFilter(string.Empty, "Show All"));
            }
            if (userCarrierCodes != null)
            {
                // Transactions with an empty carrier always pass here. Distinct compares the
                // anonymous pairs by CarrierCode and ImportedFrom value, and OrderBy fixes the
                // display order. Example: pairs (AB, Manual Entry), (CD, Manual Entry) and (AB,
                // File1) yield Show All, then (AB, File1), then a single ("", Manual Entry).
                foreach (var uniqueSourceCarrier in this.Where(x => string.IsNullOrEmpty(x.CarrierCode) || userCarrierCodes.Contains(string.Empty) || userCarrierCodes.Contains(x.CarrierCode))
                                                        .ToObjectList<WatchlistVettingTransaction, WatchlistVettingRequests>()
                                                        .Select(x => new { x.CarrierCode, x.ImportedFrom })
                                                        .Distinct()
                                                        .OrderBy(x => x.ImportedFrom))
                {
                    // All "Manual Entry" pairs collapse into one filter with an empty carrier
                    // code, which the shared predicate treats as matching any carrier. Later pairs
                    // from that source are skipped. This comparison is case-sensitive.
                    if (uniqueSourceCarrier.ImportedFrom.Equals("Manual Entry"))
                    {
                        if (importedFromFilters.Any(x => x.ImportedFrom.Equals("Manual Entry")))
                        {
                            continue;
                        }
                    }
                    importedFromFilters.Add(new WatchlistImportedFromFilter(uniqueSourceCarrier.ImportedFrom.Equals("Manual Entry") ? string.Empty : uniqueSourceCarrier.CarrierCode, uniqueSourceCarrier.ImportedFrom));
                }
            }
            return importedFromFilters;
        }
        #endregion
    }
}
