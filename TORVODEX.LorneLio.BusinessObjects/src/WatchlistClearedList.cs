/*
 * Serializable list of WatchlistCleared entries; AddWatchlistClearedPerson only forwards to the
 * inherited Add, with no checks on the entry.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistClearedList : BaseObjectList<WatchlistCleared>
    {
        public WatchlistClearedList()
        {
        }

        public void AddWatchlistClearedPerson(WatchlistCleared cleared)
        {
            // add cleared
            Add(cleared);
        }
    }
}
