/*
 * Describes an airline carrier: its codes, name, message-queue credentials, per-country
 * configuration settings and notification settings. EdifactCode derives the code used in EDIFACT
 * messages from the two stored codes. GetConfigSetting picks the configuration for one country
 * entity, and GetNotificationSetting returns a stored notification setting or a generated default.
 */
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.Extensions;
using System;

namespace TORVODEX.LorneLio.BusinessObjects.MQ
{
    /// <summary>
    /// This is the class for Carrier.
    /// </summary>
    public class Carrier
    {
        #region Private Variables

        private string _code;
        private string _apisCode;
        private string _name;
        private string _mqServiceUsername;
        private string _mqServicePassword;
        /// <summary>
        /// Both lists start empty rather than null, so lookups run on a new carrier without extra
        /// checks.
        /// </summary>
        private List<CarrierConfigSetting> _configSettings;
        private List<CarrierNotificationSetting> _notificationSettings;
        #endregion

        #region Constructor
        public Carrier()
        {
            _code = string.Empty;
            _apisCode = string.Empty;
            _name = string.Empty;
            _mqServiceUsername = string.Empty;
            _mqServicePassword = string.Empty;
            _configSettings = new List<CarrierConfigSetting>();
            _notificationSettings = new List<CarrierNotificationSetting>();
        }
        #endregion

        #region Public Properties
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string ApisCode
        {
            get { return _apisCode; }
            set { _apisCode = value; }
        }

        /// <summary>
        /// EDIFACT Carrier Code is either APIS Code or Carrier Code.
        /// </summary>
        public string EdifactCode
        {
            // ApisCode wins whenever it is non-empty. For example, an empty ApisCode with Code
            // "XY" gives "XY", while ApisCode "AB" gives "AB" whatever Code holds.
            get
            {
                if (!string.IsNullOrEmpty(ApisCode))
                    return ApisCode;

                return Code;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string MqServiceUsername
        {
            get { return _mqServiceUsername; }
            set { _mqServiceUsername = value; }
        }

        public string MqServicePassword
        {
            get { return _mqServicePassword; }
            set { _mqServicePassword = value; }
        }

        public List<CarrierConfigSetting> ConfigSettings
        {
            get { return _configSettings; }
            set { _configSettings = value; }
        }

        public List<CarrierNotificationSetting> NotificationSettings
        {
            get { return _notificationSettings; }
            set { _notificationSettings = value; }
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            return string.Format("Carrier Code: {0}, APIS Code: {1}, Carrier Name: {2}",
                    Code, ApisCode, Name);
        }

        public CarrierConfigSetting GetConfigSetting(string countryEntity)
        {
            // Matches CountryEntity case-insensitively, so a request for "ab" finds a setting
            // stored as "AB".
            return ConfigSettings.SingleOrNull(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the first stored setting whatever route or flight is asked for. With an empty
        /// list, it returns a default built from this carrier's Code and Name, so the result is not
        /// null.
        /// </summary>
        public CarrierNotificationSetting GetNotificationSetting(string originIATA, string destinationIATA, string flightNo)
        {
            CarrierNotificationSetting carrierNotificationSetting = null;

            //Currently only 1 Orgin/Destination + Flight No
            carrierNotificationSetting = NotificationSettings.FirstOrDefault();

            if (carrierNotificationSetting == null)
                carrierNotificationSetting = CarrierNotificationSetting.GetDefaultCarrierNotificationSetting(this.Code, this.Name);

            return carrierNotificationSetting;
        }
        #endregion
    }
}
