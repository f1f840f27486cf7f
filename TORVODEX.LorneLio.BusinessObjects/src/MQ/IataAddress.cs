/*
 * Plain record of a message address with a per-address size limit and a government flag; it stores
 * values only and performs no checks.
 */
namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class IataAddress
    {
        #region Private Member Variables

        private string _address = string.Empty;
        /// <summary>
        /// Stored as a short, so the limit can go up to 32767; it is 0 until set.
        /// </summary>
        private short _maximumMessageSize = 0;
        private bool _isGovernmentAddress = false;

        #endregion Private Member Variables

        #region Public Properties

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public short MaximumMessageSize
        {
            get { return _maximumMessageSize; }
            set { _maximumMessageSize = value; }
        }

        public bool IsGovernmentAddress
        {
            get { return _isGovernmentAddress; }
            set { _isGovernmentAddress = value; }
        }

        #endregion Public Properties
    }
}
