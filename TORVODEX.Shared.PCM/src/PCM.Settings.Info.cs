/*
 * Holds connection settings for two output targets, boarding passes and bag tags, as two parallel
 * groups of five values: an enabled flag, a flag choosing the serial port, a COM port name, and an
 * IP address and port kept as text. The properties are plain pass-throughs to private fields with
 * no validation, so callers own any checks. Nothing here links the use-COM-port flag to which
 * address fields are filled.
 */
using System;

namespace TORVODEX.Shared.PCM
{
    /// <summary>
    /// Because the class is marked serializable, runtime formatters such as BinaryFormatter store
    /// the private fields by their names, so renaming a field changes the stored form and breaks
    /// reading data saved earlier.
    /// </summary>
    [Serializable]
    public class PcmSettingInfo
    {
        private bool _boardingPassEnabled;
        private bool _boardingPassUseComPort;
        private string _boardingPassComPort;
        private string _boardingPassIPAddress;
        private string _boardingPassIPPort;
        private bool _bagTagEnabled;
        private bool _bagTagUseComPort;
        private string _bagTagComPort;
        private string _bagTagIPAddress;
        private string _bagTagIPPort;

        /// <summary>
        /// Starts with both targets disabled and every string empty, so a new instance returns
        /// empty strings rather than null; the setters accept null, so that holds only until a
        /// caller assigns it.
        /// </summary>
        public PcmSettingInfo()
        {
            _boardingPassEnabled = false;
            _boardingPassUseComPort = false;
            _boardingPassComPort = string.Empty;
            _boardingPassIPAddress = string.Empty;
            _boardingPassIPPort = string.Empty;
            _bagTagEnabled = false;
            _bagTagUseComPort = false;
            _bagTagComPort = string.Empty;
            _bagTagIPAddress = string.Empty;
            _bagTagIPPort = string.Empty;
        }

        public bool BoardingPassEnabled
        {
            get
            {
                return _boardingPassEnabled;
            }
            set
            {
                _boardingPassEnabled = value;
            }
        }

        public bool BoardingPassUseComPort
        {
            get
            {
                return _boardingPassUseComPort;
            }
            set
            {
                _boardingPassUseComPort = value;
            }
        }

        public string BoardingPassComPort
        {
            get
            {
                return _boardingPassComPort;
            }
            set
            {
                _boardingPassComPort = value;
            }
        }

        public string BoardingPassIPAddress
        {
            get
            {
                return _boardingPassIPAddress;
            }
            set
            {
                _boardingPassIPAddress = value;
            }
        }

        /// <summary>
        /// The port is stored as text and never parsed here, so a non-numeric value is kept as
        /// given.
        /// </summary>
        public string BoardingPassIPPort
        {
            get
            {
                return _boardingPassIPPort;
            }
            set
            {
                _boardingPassIPPort = value;
            }
        }

        public bool BagTagEnabled
        {
            get
            {
                return _bagTagEnabled;
            }
            set
            {
                _bagTagEnabled = value;
            }
        }

        public bool BagTagUseComPort
        {
            get
            {
                return _bagTagUseComPort;
            }
            set
            {
                _bagTagUseComPort = value;
            }
        }

        public string BagTagComPort
        {
            get
            {
                return _bagTagComPort;
            }
            set
            {
                _bagTagComPort = value;
            }
        }

        public string BagTagIPAddress
        {
            get
            {
                return _bagTagIPAddress;
            }
            set
            {
                _bagTagIPAddress = value;
            }
        }

        public string BagTagIPPort
        {
            get
            {
                return _bagTagIPPort;
            }
            set
            {
                _bagTagIPPort = value;
            }
        }
    }
}
