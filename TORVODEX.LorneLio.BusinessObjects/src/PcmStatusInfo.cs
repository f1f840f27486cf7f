/*
 * Records whether each of six components is online, as independent serializable flags with no
 * logic between them.
 */
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PcmStatusInfo
    {
        #region Private Fields

        Boolean _isAtbOnline;

        Boolean _isBtpOnline;

        Boolean _isDcpOnline;

        Boolean _isOcrOnline;

        Boolean _isBgrOnline;

        Boolean _isLsrOnline;
        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// All flags start false, so a new object reports every component offline until a caller
        /// sets the actual states.
        /// </summary>
        public PcmStatusInfo()
        {
            _isAtbOnline = false;
            _isBtpOnline = false;
            _isDcpOnline = false;
            _isOcrOnline = false;
            _isBgrOnline = false;
            _isLsrOnline = false;
        }

        #endregion Constructors

        #region Public Properties

        public Boolean IsAtbOnline
        {
            get { return _isAtbOnline; }
            set { _isAtbOnline = value; }
        }

        public Boolean IsBtpOnline
        {
            get { return _isBtpOnline; }
            set { _isBtpOnline = value; }
        }

        public Boolean IsDcpOnline
        {
            get { return _isDcpOnline; }
            set { _isDcpOnline = value; }
        }

        public Boolean IsOcrOnline
        {
            get { return _isOcrOnline; }
            set { _isOcrOnline = value; }
        }

        public Boolean IsBgrOnline
        {
            get { return _isBgrOnline; }
            set { _isBgrOnline = value; }
        }

        public Boolean IsLsrOnline
        {
            get { return _isLsrOnline; }
            set { _isLsrOnline = value; }
        }

        #endregion Public Properties
    }
}
