using System;
using System.Linq;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class PassengerSecurityTransactions : BaseObjectList<PassengerSecurityTransaction>
    {

        #region Constructors

        public PassengerSecurityTransactions() { }

        #endregion

        #region Collection Methods

        /// <summary>
        /// Adds a Passenger Security TRansaction object to the collection.
        /// This method is used rather then OnAddComplete so the collection can be cloned
        /// without all the look up tables being rebuilt.
        /// </summary>
        /// <param name="securityTransaction"></param>
        public void AddPassengerSecurityTransaction(PassengerSecurityTransaction securityTransaction)
        {
            this.Add(securityTransaction);
        }

        #endregion

        #region Utilities

        #region Security Transaction Propoerties


        #region Current Transaction Properties

        /// <summary>
        /// Gets the current security transactions. If multiple transactions are present for the same country and 
        /// source, the most recent one is returned based on the Timestamp.
        /// Partitions by CountryEntity and Source.
        /// </summary>
        /// <returns></returns>
        public PassengerSecurityTransactions GetCurrentTransactions()
        {
            if (this.Count > 0)
            {
                // Groups by country and source, keeps the entry with the latest TimestampUTC in
                // each group, then orders the survivors by Source descending. Two sources for one
                // country yield two entries, one per source.
                return (from x in this
                        group x by new { x.CountryEntity, x.Source } into g
                        let firstTransaction = g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()
                        select firstTransaction).OrderByDescending(x => x.Source).ToObjectList<PassengerSecurityTransaction, PassengerSecurityTransactions>();
            }
            return new PassengerSecurityTransactions();

        }

        /// <summary>
        /// Gets the current security transactions by country for the country entity specified and 
        /// source. If multiple transactions are present for the same country and source, the most recent one is returned based on the Timestamp.
        /// Partitions by the source
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public PassengerSecurityTransactions GetCurrentTransactions(string countryEntity)
        {
            if (this.Count > 0)
            {
                // Country match uses ordinal, case-sensitive string equality, so "usa" and "USA"
                // fall into different sets. Results are ordered by Source descending, as in the
                // overload without arguments.
                return (from x in this.Where(x => x.CountryEntity == countryEntity)
                        group x by x.Source into g
                        let firstTransaction = g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()
                        select firstTransaction).OrderByDescending(x => x.Source).ToObjectList<PassengerSecurityTransaction, PassengerSecurityTransactions>();
            }
            return new PassengerSecurityTransactions();
        }

        /// <summary>
        /// Gets the current security transactions by source for all countries. 
        /// If multiple transactions are present for the same country and source, the most recent one is returned based on the Timestamp.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public PassengerSecurityTransactions GetCurrentTransactions(VetSource source)
        {
            if (this.Count > 0)
            {
                // One entry per country for the given source, the latest by TimestampUTC. Unlike
                // the other overloads, no ordering by Source is applied to the result.
                return (from x in this.Where(x => x.Source == source)
                        group x by x.CountryEntity into g
                        let firstTransaction = g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()
                        select firstTransaction).ToObjectList<PassengerSecurityTransaction, PassengerSecurityTransactions>();
            }
            return new PassengerSecurityTransactions();
        }

        /// <summary>
        /// Gets the latest transactions for a country and a soure. In the event the source has multiple transactions, the most current one is returned based on TimestampUTC
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public PassengerSecurityTransaction GetCurrentTransaction(string countryEntity, VetSource source)
        {
            if (this.Count > 0)
            {
                // When two entries share the latest TimestampUTC, which one comes first rests on
                // the stable sort keeping collection order. The first one added wins.
                return (from x in this.Where(x => x.CountryEntity == countryEntity && x.Source == source)
                        orderby x.TimestampUTC descending
                        select x).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Determines if a country has a particular current transaction.
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <param name="source"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool HasCurrentTransaction(string countryEntity, VetSource source, VetResult status)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, source);
            // A transaction with no VettingResponse never matches any status, so this returns
            // false rather than throwing.
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == status;
        }

        #endregion

        #region Instructions

        /// <summary>
        /// Method removes HTML instructions from all transactions
        /// </summary>
        public void RemoveHtmlTagsFromIntructions()
        {
            foreach (PassengerSecurityTransaction transaction in this)
            {
                // Only the exact lowercase bold and italic tags are stripped. Other tags,
                // attributes and uppercase forms stay in Instructions.
                transaction.Instructions = Regex.Replace(transaction.Instructions, @"<b>", @"");
                transaction.Instructions = Regex.Replace(transaction.Instructions, @"</b>", @"");
                transaction.Instructions = Regex.Replace(transaction.Instructions, @"<i>", @"");
                transaction.Instructions = Regex.Replace(transaction.Instructions, @"</i>", @"");
            }
        }

        #endregion
        #endregion

        #region Overall Current Transaction Properties

        /// <summary>
        /// Provides the overall current tansaction board status for the document subscriber.
        /// If there are multiple transactions, the lowest transaction state will override the others. If Not Cleared is present (Denied), this 
        /// will be the override, otherwise if any are No Results, that will be the status, otherwise the Clear state will be the result.
        /// </summary>
        public SecurityBoardStatus CurrentBoardStatus
        {
            get
            {
                // Only the latest transaction per country and source counts, so an older
                // NotCleared entry is ignored once a newer one exists for that pair.
                PassengerSecurityTransactions transactions = this.GetCurrentTransactions();
                bool hasNoResults = false;

                foreach (PassengerSecurityTransaction transaction in transactions)
                {
                    // NotCleared wins at once, whatever order the transactions come in. For
                    // example, Cleared, NoResults, NotCleared gives NotCleared.
                    if (transaction.BoardStatus == SecurityBoardStatus.Denied)
                    {
                        return SecurityBoardStatus.Denied;
                    }
                    if (transaction.BoardStatus == SecurityBoardStatus.NoResults)
                    {
                        hasNoResults = true;
                    }
                }
                // An empty collection has no NoResults entries and so reports Cleared. Entries
                // whose status is neither NotCleared nor NoResults also count as clearing.
                if (!hasNoResults)
                {
                    return SecurityBoardStatus.Cleared;
                }
                return SecurityBoardStatus.NoResults;
            }
        }

        /// <summary>
        /// Provides the overall current vetting status for the document subscriber.
        /// If there are multiple transactions, the lowest transaction state will override the others. If SSSS(Insufficient Docs) is present, this 
        /// will be the override, otherwise if any Inhibited (Denied), Selectee or Known Traveler are present, they will override the clear state or Not Vetted/No Result state
        /// otherwise, they Clear state will be the result.
        /// </summary>
        public VetResult CurrentVettingStatus
        {
            get
            {
                PassengerSecurityTransactions transactions = this.GetCurrentTransactions();

                // The checks run in fixed precedence: InsufficientInformation, Inhibited,
                // Selectee, KnownTraveler, Cleared. For example, one Selectee and one Cleared give
                // Selectee. Reordering the checks changes which status wins.
                if (transactions.Count > 0)
                {
                    if (transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Insufficient))
                    {
                        return VetResult.Insufficient;
                    }
                    if (transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Inhibited))
                    {
                        return VetResult.Inhibited;
                    }
                    if (transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Selectee))
                    {
                        return VetResult.Selectee;
                    }
                    if (transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Known))
                    {
                        return VetResult.Known;
                    }
                    if (transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Cleared))
                    {
                        return VetResult.Cleared;
                    }
                }

                // Reached when the collection is empty or no latest transaction has a
                // VettingResponse with one of the checked statuses.
                return VetResult.NoData;
            }
        }
        #endregion

        #region Interactive Methods

        /// <summary>
        /// Gets if the security transactions contain an Interactive Vet Source transaction
        /// </summary>
        /// <returns></returns>
        public bool HasInteractiveVetTransactions
        {
            get
            {
                if (this.Count > 0)
                {
                    // Looks at every transaction, not just the latest per country, so a superseded
                    // interactive entry still makes this true.
                    return this.Any(x => x.Source == VetSource.iAPI);
                }
                return false;
            }
        }

        /// <summary>
        /// Determines if there are interactive vet transactions for the country
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool HasInteractiveVetTransactionsForCountry(string countryEntity)
        {
            if (this.Count > 0)
            {
                return this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.iAPI);
            }
            return false;
        }

        /// <summary>
        /// Returns if the current interactive security transaction is cleared for the country
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsInteractiveVetClearedForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Cleared;
        }

        /// <summary>
        /// Determines if the current interactive vet transaction is a known traveler transaction
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsInteractiveVetKnownTravelerForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Known;
        }

        /// <summary>
        /// Determines if the current interactive vet transaction is a selectee transaction
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsInteractiveVetSelecteeForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Selectee;
        }

        /// <summary>
        /// Gets if the current Interactive Source transactions has inhibited travelers
        /// </summary>
        public bool IsInteractiveVetInhibited
        {
            get
            {
                // Only the latest interactive transaction per country is checked, so an older
                // Inhibited result that has been replaced does not count.
                PassengerSecurityTransactions transactions = this.GetCurrentTransactions(VetSource.iAPI);
                if (transactions.Count > 0)
                {
                    return transactions.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Inhibited);
                }
                return false;
            }
        }

        /// <summary>
        /// Gets if the last interactive vetting transaction was an inhibited transaction
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsInteractiveVetInhibitedForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Inhibited;
        }

        /// <summary>
        /// Gets if the last interactive vetting transaction was an SSSS transaction (Not vetted)
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsInteractiveVetInsufficientForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Insufficient;
        }

        /// <summary>
        /// Gets if the current Interactive Travel Doc Reponse for a country is not clear to board
        /// </summary>
        /// <returns></returns>
        public bool IsInteractiveTravelDocVerificationDoNotBoardForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);

            // The null check covers TravelDocumentResponse, which is then read directly.
            return transaction != null && transaction.TravelDocumentResponse != null && transaction.TravelDocumentResponse.IsClearToBoard == false;
        }

        #endregion

        #region Watchlist Methods

        /// <summary>
        /// Gets if the security transactions contain a Watchlist Vet Source transaction
        /// </summary>
        /// <returns></returns>
        public bool HasWatchlistVetTransactions
        {
            get
            {
                if (this.Count > 0)
                {
                    return this.Any(x => x.Source == VetSource.Watchlists);
                }
                return false;
            }
        }

        /// <summary>
        /// Determines if there are watchlist vet transactions for the country
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool HasWatchlistVetTransactionsForCountry(string countryEntity)
        {
            if (this.Count > 0)
            {
                return this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.Watchlists);
            }
            return false;

        }

        /// <summary>
        /// Returns if the current watchlist security transaction is cleared for the country
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsWatchlistVetClearedForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Cleared;
        }

        /// <summary>
        /// Determines if the current watchlist vet transaction is a selectee transaction
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsWatchlistVetSelecteeForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Selectee;
        }
        /// <summary>
        /// Returns if the current watchlist security transaction is inhibited for the Country
        /// </summary>
        /// <param name="countryEntity"></param>
        /// <returns></returns>
        public bool IsWatchlistVetInhibitedForCountry(string countryEntity)
        {
            PassengerSecurityTransaction transaction = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
            return transaction != null && transaction.VettingResponse != null && transaction.VettingResponse.VettingStatus == VetResult.Inhibited;
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// Determines if this collection has transactions that have been overriden
        /// </summary>
        public bool HasOverridenTransactions
        {
            get
            {
                if (this.Count > 0)
                {
                    // Checks every transaction, including superseded ones, not just the current
                    // ones.
                    return this.Any(x => x.IsOverridenTransaction == true);
                }
                return false;
            }
        }

        #endregion

        #endregion
    }
}
