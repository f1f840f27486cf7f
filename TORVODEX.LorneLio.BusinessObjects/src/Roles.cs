/*
 * A list of roles ordered by their byte Rank. It can list names in rank order, filter roles by a
 * minimum rank number, report the highest rank, and swap adjacent ranks. MoveRankUp and
 * MoveRankDown swap the Rank values of the role at currentRank and its neighbour at one less or
 * one more. These swaps assume each rank number appears only once, because when ranks repeat only
 * the first role found at each rank changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class Roles : BaseObjectList<Role>
    {
        #region Constructors
        public Roles() { }
        #endregion

        #region Public Methood
        public List<string> GetNames()
        {
            return this.OrderBy(x => x.Rank).Select(x => x.Name).ToList();
        }
        public Roles GetUserCategoriesByRank(byte rank)
        {
            // The filter keeps ranks equal to or greater than the argument: with ranks 1 to 5 and
            // rank 3, it returns the roles ranked 3, 4 and 5.
            return this.Where(x => x.Rank >= rank).ToObjectList<Role, Roles>();
        }
        public byte GetMaximumRank()
        {
            // Max throws InvalidOperationException on an empty list instead of returning 0.
            return this.Max(x => x.Rank);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// With currentRank 4, the roles at ranks 4 and 3 trade ranks, unless the role at 3 is an
        /// admin or either rank is missing, in which case nothing changes and the method returns
        /// false.
        /// </summary>
        public bool MoveRankUp(byte currentRank)
        {
            Role prevRole = null;
            Role nextRole = null;
            byte replaceRank = 0;
            bool isSuccess = false;

            //Negative Conditions - On Top of List or Admin Position
            if (currentRank == 1)
                return false;

            // When currentRank is 0, the unchecked subtraction wraps to 255.
            replaceRank = unchecked((byte)(currentRank - 1));

            //Get all the valid list
            prevRole = this.FirstOrDefault(x => x.Rank.Equals(currentRank));
            nextRole = this.FirstOrDefault(x => x.Rank.Equals(replaceRank));

            if (prevRole != null && nextRole != null && !nextRole.IsAdmin)
            {
                prevRole.Rank = replaceRank;
                nextRole.Rank = currentRank;
                isSuccess = true;
            }

            return isSuccess;
        }
        /// <summary>
        /// This method has no admin check. Rank 1 and the rank equal to Count are refused, so in a
        /// list of 5 roles, ranks 2 to 4 can move down. Rank 2, for example, swaps with rank 3.
        /// </summary>
        public bool MoveRankDown(byte currentRank)
        {
            Role nextRole = null;
            Role prevRole = null;
            byte replaceRank = 0;
            bool isSuccess = false;

            //Negative Conditions - On Top of List or Admin Position or Last in the List
            if (currentRank == 1 || currentRank == this.Count)
                return false;

            // When currentRank is 255, the unchecked addition wraps to 0.
            replaceRank = unchecked((byte)(currentRank + 1));

            prevRole = this.FirstOrDefault(x => x.Rank.Equals(currentRank));
            nextRole = this.FirstOrDefault(x => x.Rank.Equals(replaceRank));

            if (prevRole != null && nextRole != null)
            {
                prevRole.Rank = replaceRank;
                nextRole.Rank = currentRank;
                isSuccess = true;
            }

            return isSuccess;
        }
        #endregion
    }
}
