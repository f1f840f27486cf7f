/*
 * Holds one queue manager's settings and picks queue names from them for outgoing requests and
 * incoming responses. Request routing sends employee-list documents to the employee queue, sends
 * crew-list documents to the crew queue when one is set, and sends everything else to the high- or
 * low-priority request queue. Response routing sends EDIFACT responses by message priority and
 * other responses according to AckresMessageResponseQueueType. GetQueuePriorityFromQueueName works
 * back from a queue name to a priority label.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    public class ApisQueueManagerConfig
    {
        #region Private Variables

        private string _name;
        private string _countryEntity;
        private bool _isProductionEnvironment;
        private MqMessageFormat _messageFormat;
        private EdiEolSeparatorType _newlineSeparatorType;
        private bool _isManualCorrelationID;
        private string _highPriorityRequestQueue;
        private string _highPriorityResponseQueue;
        private string _lowPriorityRequestQueue;
        private string _lowPriorityResponseQueue;
        /// <summary>
        /// The constructor does not set these two, so they stay null until assigned; request
        /// routing treats a null crew queue the same as an empty one.
        /// </summary>
        private string _crewListRequestQueue;
        private string _crewListResponseQueue;
        private string _employeeListRequestQueue;
        private string _employeeListResponseQueue;
        private string _unsolicitedMessageListenerQueue;
        private string _unsolicitedMessageAcknowledgementQueue;
        /// <summary>
        /// Decides where non-EDIFACT responses go; the SameAsRequest default makes them follow
        /// message priority like EDIFACT responses.
        /// </summary>
        private MqAckresResponseQueueType _ackresMessageResponseQueueType;
        private bool _isActive;
        #endregion

        #region Constructor

        public ApisQueueManagerConfig()
        {
            _name = string.Empty;
            _countryEntity = string.Empty;
            _isProductionEnvironment = false;
            _messageFormat = MqMessageFormat.None;
            _newlineSeparatorType = EdiEolSeparatorType.CRLF;
            _isManualCorrelationID  = false;
            _highPriorityRequestQueue = string.Empty;
            _highPriorityResponseQueue = string.Empty;
            _lowPriorityRequestQueue = string.Empty;
            _lowPriorityResponseQueue = string.Empty;
            _employeeListRequestQueue = string.Empty;
            _employeeListResponseQueue = string.Empty;
            _unsolicitedMessageListenerQueue = string.Empty;
            _unsolicitedMessageAcknowledgementQueue = string.Empty;
            _ackresMessageResponseQueueType = MqAckresResponseQueueType.SameAsRequest;
            _isActive = false;
        }
        #endregion

        #region Public Properties        

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { _isProductionEnvironment = value; }
        }

        public MqMessageFormat MessageFormat
        {
            get { return _messageFormat; }
            set { _messageFormat = value; }
        }

        public EdiEolSeparatorType NewlineSeparatorType
        {
            get { return _newlineSeparatorType; }
            set { _newlineSeparatorType = value; }
        }

        public bool IsManualCorrelationID
        {
            get { return _isManualCorrelationID; }
            set { _isManualCorrelationID = value; }
        }

        public string HighPriorityRequestQueue
        {
            get { return _highPriorityRequestQueue; }
            set { _highPriorityRequestQueue = value; }
        }

        public string HighPriorityResponseQueue
        {
            get { return _highPriorityResponseQueue; }
            set { _highPriorityResponseQueue = value; }
        }

        public string LowPriorityRequestQueue
        {
            get { return _lowPriorityRequestQueue; }
            set { _lowPriorityRequestQueue = value; }
        }

        public string LowPriorityResponseQueue
        {
            get { return _lowPriorityResponseQueue; }
            set { _lowPriorityResponseQueue = value; }
        }

        public string CrewListRequestQueue
        {
            get { return _crewListRequestQueue; }
            set { _crewListRequestQueue = value; }
        }

        public string CrewListResponseQueue
        {
            get { return _crewListResponseQueue; }
            set { _crewListResponseQueue = value; }
        }

        public string EmployeeListRequestQueue
        {
            get { return _employeeListRequestQueue; }
            set { _employeeListRequestQueue = value; }
        }

        public string EmployeeListResponseQueue
        {
            get { return _employeeListResponseQueue; }
            set { _employeeListResponseQueue = value; }
        }

        public string UnsolicitedMessageListenerQueue
        {
            get { return _unsolicitedMessageListenerQueue; }
            set { _unsolicitedMessageListenerQueue = value; }
        }

        public string UnsolicitedMessageAcknowledgementQueue
        {
            get { return _unsolicitedMessageAcknowledgementQueue; }
            set { _unsolicitedMessageAcknowledgementQueue = value; }
        }

        public MqAckresResponseQueueType AckresMessageResponseQueueType
        {
            get { return _ackresMessageResponseQueueType; }
            set { _ackresMessageResponseQueueType = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Identifies the manager by name, country entity and environment only; no queue names
        /// appear in the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Queue Manager: {0}, Country Entity: {1}, Production Environment: {2}",
                    Name, CountryEntity, IsProductionEnvironment.ToString());
        }

        /// <summary>
        /// Checks run in order. Document types that EdiMessageType reports as employee types come
        /// first and get EmployeeListRequestQueue as it stands, even if empty. Crew types go to
        /// CrewListRequestQueue only when it is non-empty, and otherwise priority decides. For
        /// example, a crew document with no crew queue set and isHighPriority true returns
        /// HighPriorityRequestQueue.
        /// </summary>
        public string GetRequestQueueByMessageTypeAndMessagePriority(Enums.PaxlstType messageType, bool isHighPriority)
        {
            if (EdiMessageType.IsEmployeeTransactionDocumentType(messageType))
                return EmployeeListRequestQueue;

            if (EdiMessageType.IsCrewMemberTransactionDocumentType(messageType) && (!string.IsNullOrEmpty(CrewListRequestQueue)))
                return CrewListRequestQueue;

            return GetRequestQueueByMessagePriority(isHighPriority);
        }

        public string GetRequestQueueByMessagePriority(bool isHighPriority)
        {
            return isHighPriority ? HighPriorityRequestQueue : LowPriorityRequestQueue;
        }

        /// <summary>
        /// For EdifactResponse the priority flag decides. For any other response type
        /// AckresMessageResponseQueueType decides: SameAsRequest follows the flag, HighPriority
        /// always gives the high queue, and any other value gives the low queue. For example, a
        /// non-EDIFACT response with HighPriority set and isHighPriority false returns
        /// HighPriorityResponseQueue.
        /// </summary>
        public string GetResponseQueueByResponseTypeAndMessagePriority(EdiResponseType responseType, bool isHighPriority)
        {
            if (responseType == EdiResponseType.EdifactResponse)
                return GetResponseQueueByMessagePriority(isHighPriority);

            if (AckresMessageResponseQueueType == MqAckresResponseQueueType.SameAsRequest)
                return GetResponseQueueByMessagePriority(isHighPriority);

            if (AckresMessageResponseQueueType == MqAckresResponseQueueType.HighPriority)
                return HighPriorityResponseQueue;

            return LowPriorityResponseQueue;
        }

        /// <summary>
        /// Response-queue counterpart of GetRequestQueueByMessagePriority, reached from both the
        /// EDIFACT branch and the SameAsRequest branch.
        /// </summary>
        private string GetResponseQueueByMessagePriority(bool isHighPriority)
        {
            return isHighPriority ? HighPriorityResponseQueue : LowPriorityResponseQueue;
        }

        /// <summary>
        /// Compares case-insensitively against the request and response queues of each priority,
        /// checking high first, so a name configured for both priorities yields "high priority".
        /// Crew, employee and unsolicited queues, as well as unknown names, give an empty string. A
        /// null queueName throws NullReferenceException because Equals is called on it. An empty
        /// queueName matches any priority queue still left empty.
        /// </summary>
        public string GetQueuePriorityFromQueueName(string queueName)
        {
            if (queueName.Equals(HighPriorityRequestQueue, System.StringComparison.OrdinalIgnoreCase) || queueName.Equals(HighPriorityResponseQueue, System.StringComparison.OrdinalIgnoreCase))
                return "high priority";

            if (queueName.Equals(LowPriorityRequestQueue, System.StringComparison.OrdinalIgnoreCase) || queueName.Equals(LowPriorityResponseQueue, System.StringComparison.OrdinalIgnoreCase))
                return "low priority";

            return string.Empty;
        }
        #endregion
    }
}
