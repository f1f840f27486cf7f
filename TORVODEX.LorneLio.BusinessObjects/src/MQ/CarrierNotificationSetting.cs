/*
 * Holds where a carrier's alerts go for two kinds of event, flight close-out and unsolicited
 * messages. Each event has its own notification type, email recipients and subject, and
 * web-service URL and credentials. The origin, destination and flight number fields describe the
 * route an entry belongs to. Carrier.GetNotificationSetting returns the first stored entry or,
 * when there is none, the default built by GetDefaultCarrierNotificationSetting.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// This is the class for Carrier Notification Setting.
    /// </summary>
    public class CarrierNotificationSetting
    {
        #region Private Variables
        private string _carrierCode;
        private string _originIATA;
        private string _destinationIATA;
        private string _flightNo;
        /// <summary>
        /// Both notification types start as Email, so an instance left unchanged, including the
        /// generated default, is set up for email alerts.
        /// </summary>
        private MqAlertNotificationType _flightCloseOutNotificationType;
        private string _flightCloseOutEmailRecipients;
        private string _flightCloseOutEmailSubject;
        private string _flightCloseOutWebSvcURL;
        private string _flightCloseOutWebSvcUsername;
        private string _flightCloseOutWebSvcPassword;
        private MqAlertNotificationType _unsolicitedMessageNotificationType;
        private string _unsolicitedMessageEmailRecipients;
        private string _unsolicitedMessageEmailSubject;
        private string _unsolicitedMessageWebSvcURL;
        private string _unsolicitedMessageWebSvcUsername;
        private string _unsolicitedMessageWebSvcPassword;
        #endregion

        #region Constructor
        /// <summary>
        /// Every string starts empty rather than null, so ToString and callers that read a new
        /// instance get empty text, not null.
        /// </summary>
        public CarrierNotificationSetting()
        {
            _carrierCode = string.Empty;
            _originIATA = string.Empty;
            _destinationIATA = string.Empty;
            _flightNo = string.Empty;
            _flightCloseOutNotificationType = MqAlertNotificationType.Email;
            _flightCloseOutEmailRecipients = string.Empty;
            _flightCloseOutEmailSubject = string.Empty;
            _flightCloseOutWebSvcURL = string.Empty;
            _flightCloseOutWebSvcUsername = string.Empty;
            _flightCloseOutWebSvcPassword = string.Empty;
            _unsolicitedMessageNotificationType = MqAlertNotificationType.Email;
            _unsolicitedMessageEmailRecipients = string.Empty;
            _unsolicitedMessageEmailSubject = string.Empty;
            _unsolicitedMessageWebSvcURL = string.Empty;
            _unsolicitedMessageWebSvcUsername = string.Empty;
            _unsolicitedMessageWebSvcPassword = string.Empty;
        }
        #endregion

        #region Public Properties
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public string OriginIATA
        {
            get { return _originIATA; }
            set { _originIATA = value; }
        }

        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { _destinationIATA = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        public MqAlertNotificationType FlightCloseOutNotificationType
        {
            get { return _flightCloseOutNotificationType; }
            set { _flightCloseOutNotificationType = value; }
        }

        public string FlightCloseOutEmailRecipients
        {
            get { return _flightCloseOutEmailRecipients; }
            set { _flightCloseOutEmailRecipients = value; }
        }

        public string FlightCloseOutEmailSubject
        {
            get { return _flightCloseOutEmailSubject; }
            set { _flightCloseOutEmailSubject = value; }
        }

        public string FlightCloseOutWebSvcURL
        {
            get { return _flightCloseOutWebSvcURL; }
            set { _flightCloseOutWebSvcURL = value; }
        }

        public string FlightCloseOutWebSvcUsername
        {
            get { return _flightCloseOutWebSvcUsername; }
            set { _flightCloseOutWebSvcUsername = value; }
        }

        public string FlightCloseOutWebSvcPassword
        {
            get { return _flightCloseOutWebSvcPassword; }
            set { _flightCloseOutWebSvcPassword = value; }
        }

        public MqAlertNotificationType UnsolicitedMessageNotificationType
        {
            get { return _unsolicitedMessageNotificationType; }
            set { _unsolicitedMessageNotificationType = value; }
        }

        public string UnsolicitedMessageEmailRecipients
        {
            get { return _unsolicitedMessageEmailRecipients; }
            set { _unsolicitedMessageEmailRecipients = value; }
        }

        public string UnsolicitedMessageEmailSubject
        {
            get { return _unsolicitedMessageEmailSubject; }
            set { _unsolicitedMessageEmailSubject = value; }
        }

        public string UnsolicitedMessageWebSvcURL
        {
            get { return _unsolicitedMessageWebSvcURL; }
            set { _unsolicitedMessageWebSvcURL = value; }
        }

        public string UnsolicitedMessageWebSvcUsername
        {
            get { return _unsolicitedMessageWebSvcUsername; }
            set { _unsolicitedMessageWebSvcUsername = value; }
        }

        public string UnsolicitedMessageWebSvcPassword
        {
            get { return _unsolicitedMessageWebSvcPassword; }
            set { _unsolicitedMessageWebSvcPassword = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows the carrier and route only; recipients, URLs and credentials are left out of the
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Carrier Code: {0}, Origin: {1}, Destination: {2}, Flight No: {3}",
                    CarrierCode, OriginIATA, DestinationIATA, FlightNo);
        }

        /// <summary>
        /// Generates Default Carrier Notification Setting.
        /// </summary>
        /// <param name="carrierCode"></param>
        /// <param name="carrierName"></param>
        /// <returns></returns>
        public static CarrierNotificationSetting GetDefaultCarrierNotificationSetting(string carrierCode, string carrierName)
        {
            // The object initializer runs after the constructor, so only the carrier code and the
            // two recipient and subject pairs change. Route and web-service fields stay empty and
            // both types stay Email, and both recipient fields get the same fixed address. The
            // subject embeds carrierName: for example, Sample gives "LorneLio (Sample) Flight
            // Close-Out Notification". A null name leaves the parentheses empty, because
            // string.Format writes null as an empty string.
            return new CarrierNotificationSetting()
                        {
                            CarrierCode = carrierCode,

                            FlightCloseOutEmailRecipients = "apis@notifications.example",
                            FlightCloseOutEmailSubject = string.Format("LorneLio ({0}) Flight Close-Out Notification", carrierName),

                            UnsolicitedMessageEmailRecipients = "apis@notifications.example",
                            UnsolicitedMessageEmailSubject = string.Format("LorneLio ({0}) Unsolicited Message Notification", carrierName)
                        };
        }
        #endregion
    }
}
