/*
 * Tracks one kiosk device at a site: its communication type, software version, last reported
 * status, a requested log and a restart flag. Every property write goes through ChangeProperty.
 * The parameterless constructor gives an inactive, empty kiosk. The four-argument constructor
 * fills in site, type, device name and version and marks the kiosk active. In both, ID stays
 * Guid.Empty and every timestamp stays null until set. Kiosks.GetKioskForLocation finds a kiosk by
 * site ID and device name.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Kiosk : BaseObject
    {
        #region Member Variables

        private Guid _id;
        private Guid _siteID;
        private KioskCommunicationType _type;
        private string _deviceName;
        private string _version;
        private string _statusInfo;
        private DateTime? _statusTimestampUTC;
        private DateTime? _startTimestampUTC;
        private bool _isLogRequested;
        private string _log;
        private DateTime? _logTimestampUTC;
        private bool _isForceRestart;
        private bool _isActive;

        #endregion Member Variables

        #region Constructor

        public Kiosk()
        {
            _id = Guid.Empty;
            _siteID = Guid.Empty;
            // Independent is the communication type used when none is given.
            _type = KioskCommunicationType.Independent;
            _deviceName = string.Empty;
            _version = string.Empty;
            _statusInfo = string.Empty;
            _statusTimestampUTC = null;
            _startTimestampUTC = null; 
            _isLogRequested = false;
            _log = string.Empty;
            _logTimestampUTC = null;
            _isForceRestart = false;
            _isActive = false;
        }

        /// <summary>
        /// Stores its arguments straight into the fields, which skips ChangeProperty and the
        /// FormatString calls that the DeviceName and Version setters make.
        /// </summary>
        public Kiosk(Guid siteID, KioskCommunicationType type, string deviceName, string version)
        {
            _id = Guid.Empty;
            _siteID = siteID;
            _type = type;
            _deviceName = deviceName;
            _version = version;
            _statusInfo = string.Empty;
            _statusTimestampUTC = null;
            _startTimestampUTC = null;
            _isLogRequested = false;
            _log = string.Empty;
            _logTimestampUTC = null;
            _isForceRestart = false;
            // Apart from the four supplied values, this is the only default that differs from the
            // parameterless constructor: the kiosk starts active.
            _isActive = true;
        }

        #endregion Constructor

        #region BO Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid SiteID
        {
            get { return _siteID; }
            set { ChangeProperty("SiteID", ref _siteID, value); }
        }

        public KioskCommunicationType Type
        {
            get { return _type; }
            set { ChangeProperty("Type", ref _type, value); }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            // Kiosks.GetKioskForLocation matches DeviceName without regard to case, so names that
            // differ only in case find the same kiosk.
            set { ChangeProperty("DeviceName", ref _deviceName, FormatString(value, false, 50)); }
        }

        public string Version
        {
            get { return _version; }
            // Version uses the FormatString arguments false and 5, compared with 50 for
            // DeviceName.
            set { ChangeProperty("Version", ref _version, FormatString(value, false, 5)); }
        }

        public string StatusInfo
        {
            get { return _statusInfo; }
            // StatusInfo passes 0 as the numeric FormatString argument, unlike DeviceName and
            // Version.
            set { ChangeProperty("StatusInfo", ref _statusInfo, FormatString(value, false, 0)); }
        }

        public DateTime? StatusTimestampUTC
        {
            get { return _statusTimestampUTC; }
            // Null means no time has been recorded yet. Nothing in this class sets these
            // timestamps or converts time zones.
            set { ChangeProperty("StatusTimestampUTC", ref _statusTimestampUTC, value); }
        }

        public DateTime? StartTimestampUTC
        {
            get { return _startTimestampUTC; }
            set { ChangeProperty("StartTimestampUTC", ref _startTimestampUTC, value); }
        }

        public bool IsLogRequested
        {
            get { return _isLogRequested; }
            // IsLogRequested, Log and LogTimestampUTC are separate fields. Nothing here clears the
            // request flag when a log is stored or fills in the log time automatically.
            set { ChangeProperty("IsLogRequested", ref _isLogRequested, value); }
        }

        public string Log
        {
            get { return _log; }
            // Log is stored without FormatString, unlike StatusInfo.
            set { ChangeProperty("Log", ref _log, value); }
        }

        public DateTime? LogTimestampUTC
        {
            get 
            {
                return _logTimestampUTC; 
            }
            set { ChangeProperty("LogTimestampUTC", ref _logTimestampUTC, value); }
        }

        public bool IsForceRestart
        {
            get { return _isForceRestart; }
            // A plain flag; setting it does nothing here beyond ChangeProperty.
            set { ChangeProperty("IsForceRestart", ref _isForceRestart, value); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }

        #endregion BO Properties

        #region Core Methods

        public override string ToString()
        {
            return string.Format("ID: {0}, Site ID: {1}, Device Name: {2}, Active: {3}", _id.ToString(), _siteID.ToString(), _deviceName, _isActive.ToString());
        }

        #endregion Core Methods
    }
}
