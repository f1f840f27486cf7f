/*
 * Filters and totals passenger report rows. The class is itself a list of PassengerReportItem.
 * Most filters drop rows marked IsDeleted, apply one more test, and return the matches as a
 * PassengerReportList, so filters can be chained. Every property and method re-runs its query over
 * the current contents each time it is called, and nothing is cached. Each count method mirrors a
 * list filter and must keep the same test. The no-show list works the other way round: it keeps
 * deleted rows and fills gaps in security numbers. SetBags attaches bag rows to passengers by
 * owner ID.
 */
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.PCM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerReportList : List<PassengerReportItem>
    {
        public PassengerReportList()
        {

        }

        /// <summary>
        /// Keeps rows not marked IsDeleted. The filters below repeat this test in their own
        /// predicates rather than calling this property.
        /// </summary>
        public PassengerReportList GetActivePassengers
        {
            get { return this.Where(x => x.IsDeleted == false).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        public PassengerReportList GetDcsProcessedPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsDcsProcessed == true).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        public PassengerReportList GetDcsNotProcessedPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsDcsProcessed == false).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        public PassengerReportList GetCheckedInPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedIn == true).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        public PassengerReportList GetNotCheckedInPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.IsCheckedIn == false).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        /// <summary>
        /// A passenger is local at the origin when IsInTransitAtDepartureAirport returns false for
        /// that airport code. The transit filter takes the true case, so for one origin the two
        /// split the active rows with no overlap.
        /// </summary>
        public PassengerReportList GetLocalDeparturePassengers(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == false).ToList<PassengerReportItem, PassengerReportList>();
        }

        /// <summary>
        /// Counts the same rows that GetLocalDeparturePassengers returns, without building a list.
        /// If either predicate changes, change its partner so report counts and lists still agree.
        /// </summary>
        public int LocalDepartureRecords(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == false).Count();
        }

        public PassengerReportList GetTransitDeparturePassengers(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == true).ToList<PassengerReportItem, PassengerReportList>();
        }

        public int TransitDepartureRecords(string flightOrigin)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtDepartureAirport(flightOrigin) == true).Count();
        }

        /// <summary>
        /// Same local/transit split as the departure pair, but tested against the destination with
        /// IsInTransitAtArrivalAirport.
        /// </summary>
        public PassengerReportList GetLocalArrivalPassengers(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == false).ToList<PassengerReportItem, PassengerReportList>();
        }

        public int LocalArrivalRecords(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == false).Count();
        }

        public PassengerReportList GetTransitArrivalPassengers(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == true).ToList<PassengerReportItem, PassengerReportList>();
        }

        public int TransitArrivalRecords(string flightDestination)
        {
            return this.Where(x => x.IsDeleted == false && x.IsInTransitAtArrivalAirport(flightDestination) == true).Count();
        }

        /// <summary>
        /// Transfer rows are active rows with HasOntoFlights set. TransferRecords counts exactly
        /// this set.
        /// </summary>
        public PassengerReportList GetTransferPassengers()
        {
            return this.Where(x => x.IsDeleted == false && x.HasOntoFlights == true).ToList<PassengerReportItem, PassengerReportList>();
        }

        public int TransferRecords()
        {
            return this.Where(x => x.IsDeleted == false && x.HasOntoFlights == true).Count();
        }

        public PassengerReportList GetSpecialServiceRequestsPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.HasSSRs == true).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        /// <summary>
        /// Matches against the codes that GetSsrsByCategory returns for the category. Unlike most
        /// filters here it does not test IsDeleted, so deleted passengers can appear. A passenger
        /// is added at most once, however many of their codes match.
        /// </summary>
        public PassengerReportList GetSpecialServiceRequestsPassengersByCategory(string ssrCategoryCode, SsrCodes ssrCodes)
        {
            PassengerReportList retVal = new PassengerReportList();

            SsrCodes ssrCodesPerCategory = ssrCodes.GetSsrsByCategory(ssrCategoryCode);

            foreach (PassengerReportItem passenger in this)
            {
                // SSR holds comma-separated codes. For example, "WCHR, VGML" splits into "WCHR"
                // and " VGML". The Trim below removes the leading space, and the case-insensitive
                // compare lets " VGML" match a category code "vgml".
                string[] passengerSsrCodes = passenger.SSR.Split(',');

                for (int ssrIndex = 0; ssrIndex < passengerSsrCodes.Length; ssrIndex++)
                {
                    string passengerSsrCode = passengerSsrCodes[ssrIndex];

                    if (ssrCodesPerCategory.Any(x => x.Code.Equals(passengerSsrCode.Trim(), StringComparison.OrdinalIgnoreCase)) == true)
                    {
                        retVal.Add(passenger);
                        // Stops at the first matching code so the passenger is not added a second
                        // time.
                        break;
                    }
                }
            }

            return retVal;
        }

        public PassengerReportList GetUnpaidAncillaryChargesPassengers
        {
            get { return this.Where(x => x.IsDeleted == false && x.HasUnpaidAncillaryCharges == true).ToList<PassengerReportItem, PassengerReportList>(); }
        }

        /// <summary>
        /// Active rows whose TourOperator is exactly "GO". The comparison is case-sensitive, and
        /// the rows are ordered by SeqNo.
        /// </summary>
        public PassengerReportList GetGoShowPassengers
        {
            get
            {
                return this.Where(x => x.IsDeleted == false && x.TourOperator == "GO").OrderBy(x => x.SeqNo).ToList<PassengerReportItem, PassengerReportList>();
            }
        }

        /// <summary>
        /// Returns deleted rows plus placeholder rows for missing security numbers. Gaps are only
        /// filled when every row has a numeric SecurityNo. Otherwise it returns just the deleted
        /// rows in SeqNo order. An empty list gives an empty result.
        /// </summary>
        public PassengerReportList GetNoShowPassengers
        {
            get
            {
                PassengerReportList listOut = null;
                PassengerReportList retVal = new PassengerReportList();

                // Cleared as soon as one row has an empty or non-numeric SecurityNo, and then gap
                // filling is skipped for the whole list.
                bool isNumeric = true;
                int maxSecurityNo = 0;
                // Starting at 1 treats security number 1 as already seen. A list whose lowest
                // number is 1 therefore gets no placeholder before it.
                int lastNumeric = 1;

                foreach (PassengerReportItem passenger in this)
                {
                    if (string.IsNullOrEmpty(passenger.SecurityNo) || passenger.SecurityNo.IsNumeric(true, true) == false)
                    {
                        isNumeric = false;
                        break;
                    }
                    else
                    {
                        if (passenger.SecurityNo.CompareTo(maxSecurityNo.ToString()) > 0)
                        {
                            maxSecurityNo = passenger.SecurityNo.GetNumeric(0).ToNullSafeInt(0);
                        }
                    }
                }

                if (isNumeric == true)
                {
                    // This ordering is by numeric value, so security numbers of different widths,
                    // such as "2" and "010", sort correctly.
                    listOut = this.OrderBy(x => x.SecurityNo.GetNumeric(0)).ToList<PassengerReportItem, PassengerReportList>();
                }
                else
                {
                    // SeqNo order is the fallback whenever any security number is unusable.
                    listOut = this.OrderBy(x => x.SeqNo).ToList<PassengerReportItem, PassengerReportList>();
                }

                foreach (PassengerReportItem passenger in listOut)
                {
                    // Fills the numbers between the previous row and this one. Trace rows 1, 2
                    // (deleted) and 5. Row 1 is skipped by the != 1 test. Row 2 follows 1, so
                    // nothing is inserted. Row 5 follows 2, so placeholders 3 and 4 are inserted.
                    // The result is [2, 003, 004].
                    if (isNumeric == true && passenger.SecurityNo.GetNumeric(0) != 1d && lastNumeric != passenger.SecurityNo.GetNumeric(0) - 1d)
                    {
                        for (int next = passenger.SecurityNo.GetNumeric(0).ToNullSafeInt(0), i = lastNumeric + 1; i < next; i++)
                        {
                            // Placeholders are blank items whose SecurityNo is zero-padded to
                            // three digits, so 7 becomes "007". Numbers above 999 keep all their
                            // digits.
                            retVal.Add(new PassengerReportItem() { SecurityNo = i.ToString("000") });
                        }
                    }

                    // Only deleted rows are copied into the result. Active rows serve only to
                    // advance lastNumeric.
                    if (passenger.IsDeleted == true)
                    {
                        retVal.Add(passenger);
                    }

                    if (isNumeric == true)
                    {
                        lastNumeric = passenger.SecurityNo.GetNumeric(0).ToNullSafeInt(0);
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Takes rows with either flag set, ordered by SeqNo. It does not test IsDeleted.
        /// </summary>
        public PassengerReportList GetSelecteePassengers
        {
            get
            {
                return this.Where(x => x.IsSelectee == true || x.IsProhibitiveScreeningStatus == true).OrderBy(x => x.SeqNo).ToList<PassengerReportItem, PassengerReportList>();
            }
        }

        /// <summary>
        /// The destination code is compared ignoring case.
        /// </summary>
        public PassengerReportList GetPassengersByDestination(string destination)
        {
            return this.Where(x => x.IsDeleted == false && x.DestinationIATA.Equals(destination, StringComparison.OrdinalIgnoreCase) == true).ToList<PassengerReportItem, PassengerReportList>();
        }

        /// <summary>
        /// The totals below sum only active rows. Enumerable.Sum over int throws OverflowException
        /// if a total passes int.MaxValue.
        /// </summary>
        public int TotalBodyWeight
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.BodyWeight); }
        }

        public int TotalCheckedStandardBags
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.CheckedStandardBags); }
        }

        /// <summary>
        /// Each passenger's weight is converted to int before summing, so any rounding happens per
        /// passenger rather than once on the total.
        /// </summary>
        public int TotalCheckedStandardBagsWeight
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => Convert.ToInt32(x.CheckedStandardBagsWeight)); }
        }

        public int TotalCheckedHeavyBags
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.CheckedHeavyBags); }
        }

        public int TotalCheckedHeavyBagsWeight
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => Convert.ToInt32(x.CheckedHeavyBagsWeight)); }
        }

        public int TotalCheckedBags
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.TotalCheckedBags); }
        }

        public int TotalCheckedBagsWeight
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => Convert.ToInt32(x.TotalCheckedBagsWeight)); }
        }

        public int TotalCarryOnBags
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.TotalCarryOnBags); }
        }

        public int TotalCarryOnBagsWeight
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => Convert.ToInt32(x.TotalCarryOnBagsWeight)); }
        }

        public int TotalGateCheckBags
        {
            get { return this.Where(x => x.IsDeleted == false).Sum(x => x.TotalGateCheckBags); }
        }

        /// <summary>
        /// A null or empty bag list leaves every passenger's Bags unchanged. Otherwise each
        /// passenger, deleted ones included, gets every bag whose OwnerID equals their ID, or an
        /// empty list if none match. The work grows as passengers times bags.
        /// </summary>
        public void SetBags(BagReportList bags)
        {
            if (bags != null && bags.Count > 0)
            {
                foreach (PassengerReportItem passenger in this)
                {
                    passenger.Bags = bags.Where(x => x.OwnerID.Equals(passenger.ID) == true).ToList<BagReportItem, BagReportList>();
                }
            }
        }
    }
}
