/*
 * Configures one IATA passenger message type within a package and says whom it goes to. Recipients
 * are given as HQ, origin airport and destination airport flags plus free-text addresses. The
 * three IsEmailTo properties are views over the single RecipientOption flags value, and their
 * setters write back through RecipientOption. CreateValidationRules extends the base rule list
 * with checks that a message type is chosen, that some recipient exists and that the address text
 * is well formed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a <see cref="IataMessageConfig">iataMessageConfig</see> business object.
    /// </summary>
    [Serializable]
    public class IataMessageConfig : BaseObject
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="IataMessageConfig">iataMessageConfig</see> class.
        /// </summary>
        public IataMessageConfig()
        {
            _id = System.Guid.Empty;
            _packageID = System.Guid.Empty;
            _messageType = IataPassengerMessageType.Unknown;
            _recipientOption = IataMessageRecipientOption.None;
            _recipientAddresses = string.Empty;
        }

        #endregion

        #region Fields

        private System.Guid _id;
        private System.Guid _packageID;
        private IataPassengerMessageType _messageType;
        private IataMessageRecipientOption _recipientOption;
        private string _recipientAddresses;

        #endregion

        #region Validation Rules
        protected override List<ValidationRule> CreateValidationRules()
        {
            var validationRulesCollection = base.CreateValidationRules();
            // The recipient check is registered under four property names so that a missing
            // recipient is reported against each recipient field. RecipientAddresses carries two
            // rules.
            validationRulesCollection.Add(new SimpleValidationRule("MessageType", "Message Type is required", IsValidMessageType));
            validationRulesCollection.Add(new SimpleValidationRule("IsEmailToHQ", "At least one recipient is required", IsValidRecipients));
            validationRulesCollection.Add(new SimpleValidationRule("IsEmailToOriginAirport", "At least one recipient is required", IsValidRecipients));
            validationRulesCollection.Add(new SimpleValidationRule("IsEmailToDestinationAirport", "At least one recipient is required", IsValidRecipients));
            validationRulesCollection.Add(new SimpleValidationRule("RecipientAddresses", "At least one recipient is required", IsValidRecipients));
            validationRulesCollection.Add(new SimpleValidationRule("RecipientAddresses", "Recipient Address is invalid (must be an e-mail or a teletype address)", IsValidRecipientAddress));

            return validationRulesCollection;
        }

        public bool IsValidMessageType()
        {
            return (_messageType != IataPassengerMessageType.Unknown);
        }

        /// <summary>
        /// Passes when any recipient flag is set or address text is present; with RecipientOption
        /// None and empty addresses it fails.
        /// </summary>
        public bool IsValidRecipients()
        {
            return ((_recipientOption != IataMessageRecipientOption.None || !string.IsNullOrEmpty(_recipientAddresses)));
        }

        public bool IsValidRecipientAddress()
        {
            return ((!_recipientAddresses.Contains("@") && _recipientAddresses.Length == 7) || Regex.IsMatch(_recipientAddresses,
                @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$"));
        }
        #endregion

        #region Properties
        public System.Guid ID
        {
            get { return _id; }
            set { ChangeProperty<System.Guid>("ID", ref _id, value); }
        }

        public System.Guid PackageID
        {
            get { return _packageID; }
            set { ChangeProperty<System.Guid>("PackageID", ref _packageID, value); }
        }

        public IataPassengerMessageType MessageType
        {
            get { return _messageType; }
            set
            {
                ChangeProperty<IataPassengerMessageType>("MessageType", ref _messageType, value);
            }
        }

        public string MessageName
        {
            // Read-only and derived from the message type through GetDescription, so it changes
            // whenever MessageType does.
            get { return _messageType.GetDescription(); }
        }

        public IataMessageRecipientOption RecipientOption
        {
            get { return _recipientOption; }
            set { ChangeProperty<IataMessageRecipientOption>("RecipientOption", ref _recipientOption, value); }
        }

        public bool IsEmailToHQ
        {
            get { return _recipientOption.HasFlag(IataMessageRecipientOption.HQ); }
            set
            {
                // The result of SetFlag is assigned to RecipientOption, so the change goes through
                // ChangeProperty under "RecipientOption" rather than "IsEmailToHQ". The origin and
                // destination setters work the same way.
                RecipientOption = RecipientOption.SetFlag(IataMessageRecipientOption.HQ, value);
            }
        }

        public bool IsEmailToOriginAirport
        {
            get { return _recipientOption.HasFlag(IataMessageRecipientOption.OriginAirport); }
            set
            {
                RecipientOption = RecipientOption.SetFlag(IataMessageRecipientOption.OriginAirport, value);
            }
        }

        public bool IsEmailToDestinationAirport
        {
            get { return _recipientOption.HasFlag(IataMessageRecipientOption.DestinationAirport); }
            set
            {
                RecipientOption = RecipientOption.SetFlag(IataMessageRecipientOption.DestinationAirport, value);
            }
        }

        public string RecipientAddresses
        {
            get { return _recipientAddresses; }
            set
            {
                ChangeProperty<string>("RecipientAddresses", ref _recipientAddresses, value);
            }
        }
        #endregion

        #region Routines
        /// <summary>
        /// Returns a <see cref="System.String">string</see> that represents the current <see cref="System.Object">object</see>.
        /// </summary>
        /// <returns>A <see cref="System.String">string</see> that represents the current <see cref="System.Object">object</see>.</returns>
        public override string ToString()
        {
            // Shows the package ID and the enum name of MessageType.
            return string.Format("Package ID: {0}, Message Type: {1}", _packageID.ToString(), _messageType.ToString());
        }
        #endregion
    }
}
