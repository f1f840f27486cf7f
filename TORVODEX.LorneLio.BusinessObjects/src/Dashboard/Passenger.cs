using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// This class represents a passenger
    /// </summary>
    [
        Serializable()       
    ]
    public class Passenger : BaseObject
    {
        #region Fields

        /// <summary>
        /// Passenger rows link to their flight through FlightID, which must equal Flight.ID for
        /// Flights.SetPassengers to attach them.
        /// </summary>
        private Guid _id;
        private Guid _flightID;
        /// <summary>
        /// Int16 limits SeqNo to 32767.
        /// </summary>
        private Int16 _seqNo;
        private string _pnr;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        /// <summary>
        /// DOB and CheckInTimestamp stay null until they are known.
        /// </summary>
        private DateTime? _dob;
        private string _gender;
        private PassengerType _type;
        private string _fareClass;
        private string _seat;
        private bool _apisComplete;
        private bool _checkedIn;
        /// <summary>
        /// CheckInLocation defaults to NotSet, independently of CheckedIn. Nothing here keeps the
        /// two consistent.
        /// </summary>
        private CheckInType _checkInLocation;
        private string _checkInUsername;
        /// <summary>
        /// CheckInTimestamp has no time-zone handling, unlike the flight times.
        /// </summary>
        private DateTime? _checkInTimestamp;
        /// <summary>
        /// BP, BT and OB are plain flags that start false. No code here sets or reads them.
        /// </summary>
        private bool _bp;
        private bool _bt;
        private bool _ob;
        private string _ssr;
        private string _remarks;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public Passenger()
        {                        
            this._id = Guid.Empty;
            this._flightID = Guid.Empty;
            this._seqNo = 0;
            this._pnr = string.Empty;
            this._lastName = string.Empty;
            this._firstName = string.Empty;
            this._middleName = string.Empty;
            this._dob = null;
            this._gender = string.Empty;
            this._type = PassengerType.NotSet;
            this._fareClass = string.Empty;
            this._seat = string.Empty;
            this._apisComplete = false;
            this._checkedIn = false;
            this._checkInLocation = CheckInType.NotSet;
            this._checkInUsername = string.Empty;
            this._checkInTimestamp = null;
            this._bp = false;
            this._bt = false;
            this._ob = false;
            this._ssr = string.Empty;
            this._remarks = string.Empty;
        }
        #endregion       

        #region Properties

        /// <summary>
        /// Gets or sets the surrogate key
        /// </summary>
        /// <value>BIGINT(20)</value>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Gets or sets the flight id
        /// </summary>
        /// <value>BIGINT(20)</value>
        public Guid FlightID
        {
            get
            {
                return _flightID;
            }
            set
            {
                _flightID = value;
            }
        }
        

        /// <summary>
        /// Gets or sets the sequence no
        /// </summary>
        /// <value>SMALLINT(6)</value>
        public Int16 SeqNo
        {
            get
            {
                return _seqNo;
            }
            set
            {
                _seqNo = value;
            }
        }

        /// <summary>
        /// Gets or sets the pnr
        /// </summary>
        /// <value>VARCHAR(30)</value>
        public string PNR
        {
            get
            {
                return _pnr;
            }
            set
            {
                _pnr = value;
            }
        }

        /// <summary>
        /// Gets or sets the last name
        /// </summary>
        /// <value>VARCHAR(40)</value>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
            }
        }

        /// <summary>
        /// Gets or sets the first name
        /// </summary>
        /// <value>VARCHAR(40)</value>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
            }
        }

        /// <summary>
        /// Gets or sets the middle name
        /// </summary>
        /// <value>VARCHAR(40)</value>
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                _middleName = value;
            }
        }

        /// <summary>
        /// Gets or sets the dob
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? DOB
        {
            get
            {
                return _dob;
            }
            set
            {
                _dob = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the gender
        /// </summary>
        /// <value>CHAR(1)</value>
        public string Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
            }
        }

        /// <summary>
        /// Gets or sets the passenger type
        /// </summary>
        public PassengerType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }        

        /// <summary>
        /// Gets or sets the fare class
        /// </summary>
        /// <value>VARCHAR(10)</value>
        public string FareClass
        {
            get
            {
                return _fareClass;
            }
            set
            {
                _fareClass = value;
            }
        }

        /// <summary>
        /// Gets or sets the seat
        /// </summary>
        /// <value>VARCHAR(5)</value>
        public string Seat
        {
            get
            {
                return _seat;
            }
            set
            {
                _seat = value;
            }
        }

        /// <summary>
        /// Gets or sets whether APIS information is complete or not
        /// </summary>
        /// <value>BIT</value>
        public bool ApisComplete
        {
            get
            {
                return _apisComplete;
            }
            set
            {
                _apisComplete = value;
            }
        }

        /// <summary>
        /// Gets or sets if passenger is checked in or not
        /// </summary>
        /// <value>BIT</value>
        public bool CheckedIn
        {
            get
            {
                return _checkedIn;
            }
            set
            {
                _checkedIn = value;
            }
        }

        /// <summary>
        /// Gets or sets the location of the checked-in
        /// </summary>
        /// <value>BIT</value>
        public CheckInType CheckInLocation
        {
            get
            {
                return _checkInLocation;
            }
            set
            {
                _checkInLocation = value;
            }
        }

        /// <summary>
        /// Gets or sets the user who checked-in
        /// </summary>
        /// <value>VARCHAR</value>
        public string CheckInUsername
        {
            get
            {
                return _checkInUsername;
            }
            set
            {
                _checkInUsername = value;
            }
        }

        /// <summary>
        /// Gets or sets the check-in timestamp
        /// </summary>
        /// <value>DATETIME</value>
        public DateTime? CheckInTimestamp
        {
            get
            {
                return _checkInTimestamp;
            }
            set
            {
                _checkInTimestamp = value;
            }
        }

        /// <summary>
        /// Gets or sets the bp
        /// </summary>
        /// <value>BIT</value>
        public bool BP
        {
            get
            {
                return _bp;
            }
            set
            {
                _bp = value;
            }
        }

        /// <summary>
        /// Gets or sets the bt
        /// </summary>
        /// <value>BIT</value>
        public bool BT
        {
            get
            {
                return _bt;
            }
            set
            {
                _bt = value;
            }
        }

        /// <summary>
        /// Gets or sets the ob
        /// </summary>
        /// <value>BIT</value>
        public bool OB
        {
            get
            {
                return _ob;
            }
            set
            {
                _ob = value;
            }
        }

        /// <summary>
        /// Gets or sets the ssr
        /// </summary>
        /// <value>VARCHAR(2000)</value>
        public string SSR
        {
            get
            {
                return _ssr;
            }
            set
            {
                _ssr = value;
            }
        }

        /// <summary>
        /// Gets or sets the remarks
        /// </summary>
        /// <value>VARCHAR(255)</value>
        public string Remarks
        {
            get
            {
                return _remarks;
            }
            set
            {
                _remarks = value;
            }
        }
        #endregion
    }
}
