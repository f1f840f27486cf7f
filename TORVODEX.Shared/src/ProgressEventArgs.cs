/*
 * Carries a progress report with an event: a count, an optional total and offset, a flag for
 * showing a percentage, and display text. Only ProgressText can be changed after construction.
 */
using System;

namespace TORVODEX.Shared
{
    public class ProgressEventArgs : EventArgs
    {
        #region fields
        private int _count;
        private int _total;
        private int _offset;
        private bool _displayPercentage;
        private string _progressText = string.Empty;
        #endregion

        #region ctor
        /// <summary>
        /// Leaves the numbers at zero and the flag false, while ProgressText starts empty from its
        /// field initializer.
        /// </summary>
        public ProgressEventArgs() { }

        public ProgressEventArgs(int count)
        {
            _count = count;
            _total = 0;
            _offset = 0;
            _displayPercentage = false;
            _progressText = string.Empty;
        }

        /// <summary>
        /// A null progressText is stored as given, replacing the empty default.
        /// </summary>
        public ProgressEventArgs(int count, int total, int offset = 0, bool displayPercentage = false, string progressText = "")
        {
            _count = count;
            _total = total;
            _offset = offset;
            _displayPercentage = displayPercentage;
            _progressText = progressText;
        }
        #endregion

        #region properties
        public int Count
        {
            get { return _count; }
        }

        public int Total
        {
            get { return _total; }
        }

        public int Offset
        {
            get { return _offset; }
        }

        public bool DisplayPercentage
        {
            get { return _displayPercentage; }
        }

        public string ProgressText
        {
            get
            {
                return _progressText;
            }

            set
            {
                _progressText = value;
            }
        }
        #endregion

    }
}
