/*
 * Serializable list of WatchlistTitle pairs, with no members beyond the inherited list behaviour.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistTitles : BaseObjectList<WatchlistTitle>
    {
        public WatchlistTitles()
        {
        }
    }
}
