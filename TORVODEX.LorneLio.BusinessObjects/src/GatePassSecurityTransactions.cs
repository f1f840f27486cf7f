/*
 * Collects the vetting transactions of one gate pass, possibly several per country and source as
 * new results arrive, and answers status questions about them. For each country and source pair,
 * only the transaction with the latest TimestampUTC counts as current. The GetCurrentTransactions
 * overloads and GetCurrentTransaction pick it, and most status queries build on those picks.
 * CurrentBoardStatus combines each current transaction's BoardStatus, and CurrentVettingStatus
 * ranks their response statuses. The checks for whether interactive, watchlist or overridden
 * transactions exist instead scan every stored transaction, current or not.
 */
using System;
using System.Xml.Serialization;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;


namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Nothing in this class removes or replaces items, so superseded transactions stay in the list
    /// alongside the current ones.
    /// </summary>
    [Serializable]
    public class GatePassSecurityTransactions : BaseObjectList<GatePassSecurityTransaction>
    {
        #region Constructors

        public GatePassSecurityTransactions()
        {
        }
        #endregion

        #region Methods
        
        public void AddGatePassSecurityTransaction(GatePassSecurityTransaction securityTransaction)
        {
            // This appends without checking for an existing transaction of the same country and
            // source. The newer one becomes current only through its later timestamp.
            this.Add(securityTransaction);
        }

        /// <summary>
        /// This keeps one transaction per country and source pair: the one with the latest
        /// timestamp. The result is ordered by source, descending.
        /// </summary>
        public GatePassSecurityTransactions GetCurrentTransactions()
        {
            // An empty list short-circuits to a new empty list, so the result is never null.
            if (this.Count > 0) {
                // With OrderByDescending, null timestamps sort last, so any timestamped entry in a
                // group wins over one without a timestamp.
                var currentTransactions = (from g in (from x in this group x by new { x.CountryEntity, x.Source })
                                           select g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).ToList().OrderByDescending(x => x.Source);

                // Worked example: FR/iAPI at 09:00 and 10:00 plus FR/Watchlists at 08:00 reduce to
                // the 10:00 iAPI entry and the 08:00 Watchlists entry, listed by the numeric value
                // of Source, descending.
                return currentTransactions.ToObjectList<GatePassSecurityTransaction, GatePassSecurityTransactions>();
            }

            return new GatePassSecurityTransactions();
        }

        /// <summary>
        /// The country match is ordinal and case-sensitive. A country with no transactions gives an
        /// empty list.
        /// </summary>
        public GatePassSecurityTransactions GetCurrentTransactions(string countryEntity)
        {
            if (this.Count > 0) {
                // Filtering happens before grouping, so each Source appears at most once in the
                // result. A null countryEntity matches transactions whose CountryEntity is null.
                var currentTransactions = (from g in (from x in this.Where(x => x.CountryEntity == countryEntity)
                                                      group x by x.Source)
                                           select g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).ToList().OrderByDescending(x => x.Source);

                return currentTransactions.ToObjectList<GatePassSecurityTransaction, GatePassSecurityTransactions>();
            }

            return new GatePassSecurityTransactions();
        }

        /// <summary>
        /// Unlike the other overloads, this result is not reordered, so entries follow the order in
        /// which countries first appear.
        /// </summary>
        public GatePassSecurityTransactions GetCurrentTransactions(VetSource source)
        {
            if (this.Count > 0) {
                // Grouping by CountryEntity alone uses string equality, so countries differing
                // only in case form separate groups, and each group yields its own current entry.
                var currentTransactions = (from g in (from x in this.Where(x => x.Source == source)
                                                      group x by x.CountryEntity)
                                           select g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).ToList()
                                           .ToObjectList<GatePassSecurityTransaction, GatePassSecurityTransactions>();

                return currentTransactions;
            }

            return new GatePassSecurityTransactions();
        }

        /// <summary>
        /// Returns null when nothing matches, so callers must check for null.
        /// </summary>
        public GatePassSecurityTransaction GetCurrentTransaction(string countryEntity, VetSource source)
        {
            if (this.Count > 0) {
                // The same latest-wins rule as the overloads above applies: null timestamps lose
                // to set ones. Among equal timestamps the earliest-added transaction wins, because
                // OrderByDescending keeps ties in list order.
                return this.Where(x => x.CountryEntity == countryEntity && x.Source == source).OrderByDescending(x => x.TimestampUTC).FirstOrDefault();
            }

            return null;
        }

        public Boolean HasCurrentTransaction(string countryEntity, VetSource source, VetResult status)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, source);
            // Only the current transaction is tested, so an older transaction with the wanted
            // status does not count once a newer one for the same pair exists. A current
            // transaction with no response gives false.
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == status;
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// An empty list yields Clear, because the loop never runs. Any Incomplete result returns
        /// at once, and Warn applies only when nothing is Incomplete.
        /// </summary>
        public SecurityBoardStatus CurrentBoardStatus
        {
            get {
                // Example: current transactions that are Cleared, Conditional and Cleared give
                // Conditional. Adding one Incomplete anywhere gives Incomplete, whatever the
                // order.
                var currentTransactions = this.GetCurrentTransactions();
                var hasWarning = false;

                foreach (var transaction in currentTransactions) {
                    if (transaction.BoardStatus == SecurityBoardStatus.Incomplete)
                        return SecurityBoardStatus.Incomplete;
                    else if (transaction.BoardStatus == SecurityBoardStatus.Conditional)
                        hasWarning = true;
                }

                return (hasWarning ? SecurityBoardStatus.Conditional : SecurityBoardStatus.Cleared);
            }
        }

        /// <summary>
        /// Checks run from the most severe result down: Insufficient, Blocked, Selectee,
        /// KnownTraveler, then Cleared. The first result found wins. A list with none of these, or
        /// an empty list, gives Not_Eligible.
        /// </summary>
        public VetResult CurrentVettingStatus
        {
            get
            {
                // Example: current statuses Cleared and Selectee give Selectee. Current
                // transactions that all lack a response give Not_Eligible, even though the list is
                // not empty.
                var currentTransactions = this.GetCurrentTransactions();
                
                if (currentTransactions.Count > 0)
                {
                    // Like the other checks, a transaction without a response matches no status.
                    if (currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Insufficient))
                        return VetResult.Insufficient;
                    else if (currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Blocked))
                        return VetResult.Blocked;
                    else if (currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Selectee))
                        return VetResult.Selectee;
                    else if (currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Known))
                        return VetResult.Known;
                    else if (currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Cleared))
                        return VetResult.Cleared;
                }

                return VetResult.Not_Eligible;
            }
        }

        public Boolean HasInteractiveVetTransactions {
            get {
                if (this.Count > 0) {
                    // This checks every stored transaction, not only current ones, and needs no
                    // response. The Count guard only skips Any on an empty list, which would also
                    // give false.
                    return this.Any(x => x.Source == VetSource.iAPI);
                }

                return false;
            }
        }
        
        public Boolean HasInteractiveVetTransactionsForCountry(string countryEntity)
        {
            // Like the property above, this ignores timestamps and responses: any stored iAPI
            // transaction for the country, even a superseded one, makes it true.
            return (this.Count > 0 && this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.iAPI));
        }

        public Boolean IsInteractiveVetClearedForCountry(string countryEntity)
        {
            // Example: if the country's iAPI transactions are Cleared at 09:00 and a response-less
            // one at 10:00, the 10:00 one is current, so this check and the other iAPI per-country
            // checks all return false.
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Cleared;
        }

        public Boolean IsInteractiveVetKnownTravelerForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            // This tests for VetResult.Known, which CurrentVettingStatus ranks just above Cleared.
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Known;
        }

        public Boolean IsInteractiveVetSelecteeForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Selectee;
        }
        
        /// <summary>
        /// This is true if the latest interactive result for any country is Blocked.
        /// </summary>
        public Boolean IsInteractiveVetInhibited {
            get {
                // The per-source overload is used, so each country contributes its latest iAPI
                // transaction. A Blocked result that has been superseded for a country does not
                // count.
                var currentTransactions = this.GetCurrentTransactions(VetSource.iAPI);

                if (currentTransactions.Count > 0) {
                    return currentTransactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Blocked);
                }

                return false;
            }
        }

        public Boolean IsInteractiveVetInhibitedForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            // Unlike IsInteractiveVetInhibited, this looks at one country only, so a Blocked
            // result elsewhere does not affect it.
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Blocked;
        }

        public Boolean IsInteractiveVetInsufficientForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Insufficient;
        }

        public Boolean HasWatchlistVetTransactions
        {
            get {
                // This is the Watchlists counterpart of HasInteractiveVetTransactions, with the
                // same scan over all stored transactions.
                if (this.Count > 0)
                    return this.Any(x => x.Source == VetSource.Watchlists);

                return false;
            }
        }

        public Boolean HasWatchlistVetTransactionsForCountry(string countryEntity)
        {
            return (this.Count > 0 && this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.Watchlists));
        }

        public Boolean IsWatchlistVetClearedForCountry(string countryEntity)
        {
            // These checks mirror the iAPI per-country checks: the latest Watchlists transaction
            // for the country decides, and one without a response gives false.
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Cleared;
        }

        public Boolean IsWatchlistVetSelecteeForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Selectee;
        }

        public Boolean IsWatchlistVetInhibitedForCountry(string countryEntity)
        {
            var currentTransaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return currentTransaction != null && currentTransaction.VettingResponse != null && currentTransaction.VettingResponse.VettingStatus == VetResult.Blocked;
        }
        
        /// <summary>
        /// This considers every transaction, including older ones that have since been superseded,
        /// not only the current ones.
        /// </summary>
        public Boolean HasOverridenTransactions
        {
            get {
                if (this.Count > 0) {
                    return this.Any(x => x.IsOverridenTransaction);
                }

                return false;
            }
        }
        #endregion
    }
}
