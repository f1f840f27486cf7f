/*
 * Pairs a title string with a replacement string. Both start empty, and the setters store any
 * value, null included, without formatting.
 */
using System;

using TORVODEX.Shared;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistTitle
    {
        private string _title;
        private string _replacement;

        public WatchlistTitle()
        {
            _title = string.Empty;
            _replacement = string.Empty;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Replacement
        {
            get { return _replacement; }
            set { _replacement = value; }
        }
    }
}
