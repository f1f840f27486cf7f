/*
 * Groups ticketing options and supports filtering by type, finding the highest sort order, and
 * moving an option one rank up or down. A move swaps the SortOrder values of the option at the
 * given rank and its neighbour. The items keep their positions in the list. A move returns false
 * and changes nothing at the top or bottom rank, or when either rank is missing. The moves assume
 * ranks run 1 to Count.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class TicketingOptions : BaseObjectList<TicketingOption>
    {
        public TicketingOptions()
        {
            // Nothing to do
        }

        #region methods
        public TicketingOptions GetByType(TicketingType ticketingType)
        {
            // Filtering does not change this list. The matches are gathered into a new
            // TicketingOptions.
            return this.Where(x => x.Type == ticketingType).ToObjectList<TicketingOption, TicketingOptions>();
        }

        public byte GetMaximumSortOrder()
        {
            // Max throws InvalidOperationException on an empty sequence, so an empty list returns
            // 0 instead.
            if (this.Count > 0)
            {
                return this.Max(x => x.SortOrder);
            }
            return 0;
        }

        /// <summary>
        /// Move sort order to up
        /// <para>Before   after</para>
        /// <code>
        /// P1, 1    <===>    P2, 2
        /// P2, 2    <===>    P1, 1
        /// P3, 3    <===>    P3, 3
        /// </code>
        /// </summary>
        /// <returns>True if success</returns>
        public bool MoveSortOrderUp(byte currentRank)
        {
            TicketingOption currentTicketingOption = null;
            TicketingOption replaceTicketingOption = null;
            // Byte arithmetic wraps: a currentRank of 0 gives a replaceRank of 255.
            byte replaceRank = (byte)(currentRank - 1);
            bool isSuccess = false;

            // Rank 1 is already the top.
            if (currentRank == 1)
            {
                return isSuccess;
            }

            // FirstOrDefault takes the first match, so with duplicate ranks only one option of
            // each rank is swapped.
            currentTicketingOption = this.FirstOrDefault(x => x.SortOrder.Equals(currentRank));
            replaceTicketingOption = this.FirstOrDefault(x => x.SortOrder.Equals(replaceRank));

            // With ranks 1, 2 and 4, moving rank 4 up finds no rank 3, so it returns false.
            if (currentTicketingOption != null && replaceTicketingOption != null)
            {
                // For currentRank 3, the option at 3 becomes 2 and the option at 2 becomes 3.
                currentTicketingOption.SortOrder = replaceRank;
                replaceTicketingOption.SortOrder = currentRank;
                isSuccess = true;
            }

            return isSuccess;
        }

        /// <summary>
        /// Move sort order to down
        /// </summary>
        /// <returns>True if success</returns>
        public bool MoveSortOrderDown(byte currentRank)
        {
            TicketingOption currentTicketingOption = null;
            TicketingOption replaceTicketingOption = null;
            // Byte arithmetic wraps: a currentRank of 255 gives a replaceRank of 0.
            byte replaceRank = (byte)(currentRank + 1);
            bool isSuccess = false;

            // The bottom rank is taken to equal Count. With ranks 1, 2 and 5, moving 5 down passes
            // this check, then finds no rank 6 and returns false.
            if (currentRank == this.Count)
            {
                return isSuccess;
            }

            currentTicketingOption = this.FirstOrDefault(x => x.SortOrder.Equals(currentRank));
            replaceTicketingOption = this.FirstOrDefault(x => x.SortOrder.Equals(replaceRank));

            if (currentTicketingOption != null && replaceTicketingOption != null)
            {
                // For currentRank 2, the option at 2 becomes 3 and the option at 3 becomes 2.
                currentTicketingOption.SortOrder = replaceRank;
                replaceTicketingOption.SortOrder = currentRank;
                isSuccess = true;
            }

            return isSuccess;
        }
        #endregion methods
    }
}
