/*
 * Holds the result of a transaction as one flag and nine strings, with no parsing or validation. A
 * new instance reads as not approved with every string empty, and any value a caller leaves unset
 * stays that way. Unlike MessageInfo it carries no Serializable or XmlElement attributes.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class TransactionResponse
    {
        private bool _approved = false;
        private string _approvalCode = string.Empty;
        private string _avsResponse = string.Empty;
        private string _responseCode = string.Empty;
        private string _cvv2 = string.Empty;
        private string _invoiceNumber = string.Empty;
        private string _transactionID = string.Empty;
        private string _responseText = string.Empty;
        private string _paymentAccount = string.Empty;
        /// <summary>
        /// ApprovalCode and AuthorizationCode are stored separately; nothing copies one into the
        /// other.
        /// </summary>
        private string _authorizationCode = string.Empty;

        public TransactionResponse()
        {
        }

        /// <summary>
        /// Reads false until set, even when codes are filled in, because nothing derives it from
        /// ResponseCode or ApprovalCode.
        /// </summary>
        public bool Approved
        {
            get { return _approved; }
            set { _approved = value; }
        }

        public string ApprovalCode
        {
            get { return _approvalCode; }
            set { _approvalCode = value; }
        }

        public string AvsResponse
        {
            get { return _avsResponse; }
            set { _avsResponse = value; }
        }

        public string ResponseCode
        {
            get { return _responseCode; }
            set { _responseCode = value; }
        }

        public string CVV2
        {
            get { return _cvv2; }
            set { _cvv2 = value; }
        }

        public string InvoiceNumber
        {
            get { return _invoiceNumber; }
            set { _invoiceNumber = value; }
        }

        public string TransactionID
        {
            get { return _transactionID; }
            set { _transactionID = value; }
        }

        public string ResponseText
        {
            get { return _responseText; }
            set { _responseText = value; }
        }

        public string PaymentAccount
        {
            get { return _paymentAccount; }
            set { _paymentAccount = value; }
        }

        public string AuthorizationCode
        {
            get { return _authorizationCode; }
            set { _authorizationCode = value; }
        }
    }
}
