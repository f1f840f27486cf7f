/*
 * Collects watchlist match results in four lists (no-fly, prevent, selectee and cleared), each
 * created empty by the constructor so every count starts at 0.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistMatches
    {
        private WatchlistNoFlyList _noFlyMatches;
        private WatchlistPreventList _preventMatches;
        private WatchlistSelecteeList _selecteeMatches;
        private WatchlistClearedList _clearedMatches;

        public WatchlistMatches()
        {
            _noFlyMatches = new WatchlistNoFlyList();
            _preventMatches = new WatchlistPreventList();
            _selecteeMatches = new WatchlistSelecteeList();
            _clearedMatches = new WatchlistClearedList();
        }

        public WatchlistNoFlyList NoFlyMatches
        {
            get { return _noFlyMatches; }
            set { _noFlyMatches = value; }
        }

        public WatchlistPreventList PreventMatches
        {
            get { return _preventMatches; }
            set { _preventMatches = value; }
        }

        public WatchlistSelecteeList SelecteeMatches
        {
            get { return _selecteeMatches; }
            set { _selecteeMatches = value; }
        }

        public WatchlistClearedList ClearedMatches
        {
            get { return _clearedMatches; }
            set { _clearedMatches = value; }
        }

        public bool HasMatches
        {
            // Cleared matches are left out here, so an object that has only cleared matches
            // reports false.
            get { return (NoFlyMatches.Count > 0 || PreventMatches.Count > 0 || SelecteeMatches.Count > 0); }
        }

        public int TotalMatchesCount
        {
            // Includes cleared matches: with 0 no-fly, 1 prevent, 0 selectee and 2 cleared,
            // HasMatches is true and this returns 3. Count is read on each of the four lists, so
            // none of them may be null.
            get { return NoFlyMatches.Count + PreventMatches.Count + SelecteeMatches.Count + ClearedMatches.Count; }
        }
    }
}
