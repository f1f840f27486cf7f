/*
 * Describes one teletype queue manager: its name, a processor name string, the message format, the
 * request and response queue names and an active flag. It stores values only, and its summary text
 * shows just the name.
 */
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class TeletypeQueueManagerConfig
    {
        #region Private Member Variables

        private string _name = string.Empty;
        private string _mqMessageProcessor = string.Empty;
        /// <summary>
        /// Starts as MqMessageFormat.MqEmpty and inactive, like the PNR queue config.
        /// </summary>
        private MqMessageFormat _messageFormat = MqMessageFormat.MqEmpty;
        private string _requestQueue = string.Empty;
        private string _responseQueue = string.Empty;
        private bool _isActive = false;

        #endregion Private Member Variables

        #region Public Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string MqMessageProcessor
        {
            get { return _mqMessageProcessor; }
            set { _mqMessageProcessor = value; }
        }

        public MqMessageFormat MessageFormat
        {
            get { return _messageFormat; }
            set { _messageFormat = value; }
        }

        public string RequestQueue
        {
            get { return _requestQueue; }
            set { _requestQueue = value; }
        }

        public string ResponseQueue
        {
            get { return _responseQueue; }
            set { _responseQueue = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        #endregion Public Properties

        #region ToString

        /// <summary>
        /// Prints only the name, so Name "QM1" gives "Queue Manager: QM1", and a name that was
        /// never set gives "Queue Manager: ".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Queue Manager: {0}", this.Name);
        }

        #endregion ToString
    }
}
