/*
 * Defines an editable notification template tied to one API interface action, with optional email
 * and SMS content. It also defines a list type that reads and resets change tracking across all
 * templates, and a fixed list of caption and brace-tag pairs. Each Notification setter passes its
 * field by reference, together with the property name, to the base class method ChangeProperty.
 * The list's IsDirty reads and writes each item's own IsDirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class Notification : BaseObject
    {
        #region Private Fields

        Guid _apiInterfaceActionID;
        ApiInterfaceActionType _apiInterfaceActionType;
        bool _isEmailEnabled;
        String _emailSubject;
        String _emailBody;
        bool _isSmsEnabled;
        String _smsMessage;

        #endregion Private  Fields
        #region Constructors

        /// <summary>
        /// Both channels start disabled with empty texts, and the action type defaults to
        /// DelayedAirportArrival. The fields are assigned directly here rather than through
        /// ChangeProperty.
        /// </summary>
        public Notification()
        {
            _apiInterfaceActionID = Guid.Empty;
            _apiInterfaceActionType = ApiInterfaceActionType.DelayedAirportArrival;
            _isEmailEnabled = false;
            _emailSubject = string.Empty;
            _emailBody = string.Empty;
            _isSmsEnabled = false;
            _smsMessage = string.Empty;
        }

        #endregion Constructors
        #region Public Properties

        public Guid ApiInterfaceActionID
        {
            get { return _apiInterfaceActionID; }
            // The name literal is not checked by the compiler, so it has to be kept in step with
            // the property name by hand.
            set { ChangeProperty<Guid>("ApiInterfaceActionID", ref _apiInterfaceActionID, value); }
        }

        public ApiInterfaceActionType ApiInterfaceActionType
        {
            get { return _apiInterfaceActionType; }
            set { ChangeProperty<ApiInterfaceActionType>("ApiInterfaceActionType", ref _apiInterfaceActionType, value); }
        }

        /// <summary>
        /// Read-only text produced from the current action type through EnumHelper on every read.
        /// It has no backing field and no setter.
        /// </summary>
        public string ApiInterfaceActionTypeDescription
        {
            get { return EnumHelper.GetDescription(_apiInterfaceActionType); }
        }

        public bool IsEmailEnabled
        {
            get { return _isEmailEnabled; }
            set { ChangeProperty<bool>("IsEmailEnabled", ref _isEmailEnabled, value); }
        }

        public string EmailSubject
        {
            get { return _emailSubject; }
            set { ChangeProperty<string>("EmailSubject", ref _emailSubject, value); }
        }

        public string EmailBody
        {
            get { return _emailBody; }
            set { ChangeProperty<string>("EmailBody", ref _emailBody, value); }
        }

        public bool IsSmsEnabled
        {
            get { return _isSmsEnabled; }
            set { ChangeProperty<bool>("IsSmsEnabled", ref _isSmsEnabled, value); }
        }

        public string SmsMessage
        {
            get { return _smsMessage; }
            set { ChangeProperty<string>("SmsMessage", ref _smsMessage, value); }
        }
        #endregion
    }

    /// <summary>
    /// Serializable list of templates whose IsDirty covers every item.
    /// </summary>
    [Serializable]
    public class Notifications : BaseObjectList<Notification>
    {
        public bool IsDirty
        {
            // True as soon as any one template is dirty. An empty list reports false.
            get { return this.Any(x => x.IsDirty); }
            // Copies the items into a new list and assigns the value to each one, so setting false
            // clears the flag on every template at once.
            set { this.ToList<Notification>().ForEach(x => { x.IsDirty = value; }); }
        }
    }

    public class NotificationTag
    {
        public string Caption { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// Fills itself on construction with 22 caption and tag pairs in a fixed order. Each tag is a
    /// token wrapped in braces, and new tags are added by appending another entry here.
    /// </summary>
    public class NotificationTags : List<NotificationTag>
    {
        public NotificationTags()
        {
            this.Add(new NotificationTag() { Caption = "Carrier Code", Tag = "{CarrierCode}" });
            this.Add(new NotificationTag() { Caption = "Carrier Name", Tag = "{CarrierName}" });
            this.Add(new NotificationTag() { Caption = "Flight Number", Tag = "{FlightNo}" });
            this.Add(new NotificationTag() { Caption = "Full Flight Number", Tag = "{FullFlightNo}" });
            this.Add(new NotificationTag() { Caption = "Origin IATA", Tag = "{OriginIATA}" });
            this.Add(new NotificationTag() { Caption = "Origin Airport City", Tag = "{OriginAirportCity}" });
            this.Add(new NotificationTag() { Caption = "Destination IATA", Tag = "{DestinationIATA}" });
            this.Add(new NotificationTag() { Caption = "Destination Airport City", Tag = "{DestinationAirportCity}" });
            this.Add(new NotificationTag() { Caption = "Departure Gate", Tag = "{DepartureGate}" });
            this.Add(new NotificationTag() { Caption = "Scheduled Departure Date", Tag = "{ScheduledDepartureDate}" });
            this.Add(new NotificationTag() { Caption = "Scheduled Departure Day", Tag = "{ScheduledDepartureDay}" });
            this.Add(new NotificationTag() { Caption = "Scheduled Departure Time", Tag = "{ScheduledDepartureTime}" });
            this.Add(new NotificationTag() { Caption = "Estimated Departure Date", Tag = "{EstimatedDepartureDate}" });
            this.Add(new NotificationTag() { Caption = "Estimated Departure Day", Tag = "{EstimatedDepartureDay}" });
            this.Add(new NotificationTag() { Caption = "Estimated Departure Time", Tag = "{EstimatedDepartureTime}" });
            this.Add(new NotificationTag() { Caption = "Estimated Arrival Time", Tag = "{EstimatedArrivalTime}" });
            this.Add(new NotificationTag() { Caption = "Delay Remarks", Tag = "{DelayRemarks}" });
            this.Add(new NotificationTag() { Caption = "PNR", Tag = "{PNR}" });
            this.Add(new NotificationTag() { Caption = "Booking Number", Tag = "{BookingNo}" });
            this.Add(new NotificationTag() { Caption = "First Name", Tag = "{FirstName}" });
            this.Add(new NotificationTag() { Caption = "Last Name", Tag = "{LastName}" });
            this.Add(new NotificationTag() { Caption = "Bag Number", Tag = "{BagNumber}" });
        }
    }
}
