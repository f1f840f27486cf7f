/*
 * Describes one request to build and send a passenger or crew list message for a country. It holds
 * the message type, the carrier, the flight segment, the routing, the selected manifest records,
 * mode flags, the generated EDIFACT text and file name, and one security rule per personnel type.
 * The richer constructor copies flight details from a segment and works out the production flag
 * from the licensed modules and the segment's test setting. Setting the type or the country
 * discards any stored EDIFACT text, and the text is kept only once both are set, so they must be
 * assigned before the message. GetCommunicationConfigByPaxlstPersonnelType picks the rule for a
 * personnel type and asks it for a communication setup.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PaxlstRequest
    {
        #region Private Fields

        PaxlstType _paxlstType;
        string _countryEntity;
        string _paxlstRecipientID;
        string _carrierCode;
        Carrier _carrier;
        string _airportCode;
        Guid _flightID;
        byte _flightSegmentNo;
        FlightType _flightType;
        FlightRouting _routing;
        /// <summary>
        /// Untyped list of record identifiers. ToString prints the string form of each element,
        /// separated by commas.
        /// </summary>
        ArrayList _manifestRecordIDs;
        /// <summary>
        /// Null unless a segment supplies a value; the two-argument constructor leaves it null.
        /// </summary>
        long? _hoursToDeparture;
        bool _isPreVet;
        bool _isProductionEnvironment;
        bool _isExternal;

        string _edifactMessage;
        string _edifactFilename;

        /// <summary>
        /// The four rule fields start null and are filled only by their setters.
        /// GetCommunicationConfigByPaxlstPersonnelType treats a null rule as having no
        /// configuration.
        /// </summary>
        MasterCrewMemberSecurityRule _masterCrewMemberSecurityRule;
        CrewMemberSecurityRule _crewMemberSecurityRule;
        PassengerSecurityRule _passengerSecurityRule;
        EmployeeSecurityRule _employeeSecurityRule;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Only the type and the country come from the caller. The segment number defaults to 1
        /// rather than 0, the flight type to OnTime, the routing to NotSet, and every flag to
        /// false.
        /// </summary>
        public PaxlstRequest(PaxlstType paxlstType, String countryEntity)
        {
            _paxlstType = paxlstType;
            _countryEntity = countryEntity;

            _paxlstRecipientID = String.Empty;
            _carrierCode = String.Empty;
            _carrier = null;
            _airportCode = String.Empty;
            _flightID = Guid.Empty;
            _flightSegmentNo = 1;
            _flightType = FlightType.OnTime;
            _routing = FlightRouting.NotSet;
            _manifestRecordIDs = new ArrayList();
            _hoursToDeparture = null;

            _isPreVet = false;
            _isProductionEnvironment = false;
            _isExternal = false;

            _edifactMessage = String.Empty;
            _edifactFilename = String.Empty;

            _masterCrewMemberSecurityRule = null;
            _crewMemberSecurityRule = null;
            _passengerSecurityRule = null;
            _employeeSecurityRule = null;
        }

        /// <summary>
        /// Reads all its flight details from the segment, so a null segment throws at the first
        /// access, before any segment value is copied.
        /// </summary>
        public PaxlstRequest(PaxlstType paxlstType, String countryEntity, FlightSegment flightSegment, FlightRouting routing, Boolean isPreVet)
            : this(paxlstType, countryEntity)
        {
            _carrierCode = flightSegment.ApisCarrierCode;
            // The carrier and the production flag are set only when the segment has an APIS
            // carrier. Without one, the carrier stays null and the production flag stays false
            // whatever the segment's test setting.
            if (flightSegment.ApisCarrier != null)
            {
                _carrier = flightSegment.ApisCarrier;

                // True only when the AIS module is not active in the licence and the segment is
                // not marked as a test environment. For example, an active AIS module gives false
                // even for a segment that is not a test one.
                _isProductionEnvironment = !LicenseInfo.IsActiveModule(ContextHelper.DatabaseSettings.ApplicationModules, Enums.LicenseType.ApplicationModules, ModuleLicenseFlags.AIS) &&
                                           !flightSegment.IsTestEnvironment;
            }
            _flightID = flightSegment.ID;
            _flightSegmentNo = flightSegment.SegmentNo;
            _flightType = flightSegment.Type;
            _routing = routing;
            // Copied as given, including null.
            _hoursToDeparture = flightSegment.HoursToDeparture;
            _isPreVet = isPreVet;
        }

        #endregion Constructors

        #region Overrides

        /// <summary>
        /// Prints nine labelled lines. A null record list prints as an empty value, the text keeps
        /// the trailing newline of its last line, and the airport, recipient and EDIFACT text are
        /// not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder paxlst = new StringBuilder();
            paxlst.AppendLine(String.Format("Paxlst Type: {0}", _paxlstType.ToString()));
            paxlst.AppendLine(String.Format("Country: {0}", _countryEntity));
            paxlst.AppendLine(String.Format("Carrier Code: {0}", _carrierCode));
            paxlst.AppendLine(String.Format("Flight Type: {0}", _flightType.ToString()));
            paxlst.AppendLine(String.Format("Flight Routing: {0}", _routing.ToString()));
            paxlst.AppendLine(String.Format("Flight ID: {0}", _flightID.ToString()));
            paxlst.AppendLine(String.Format("Manifest Record IDs: {0}", string.Join(",", _manifestRecordIDs != null ? _manifestRecordIDs.ToArray() : new object[0])));
            paxlst.AppendLine(String.Format("Pre-vet: {0}", _isPreVet.ToString()));
            paxlst.AppendLine(String.Format("Production Environment: {0}", _isProductionEnvironment.ToString()));
            return paxlst.ToString();
        }

        #endregion Overrides

        #region Public Properties

        /// <summary>
        /// The setter clears the stored message even when the new type equals the old one.
        /// </summary>
        public PaxlstType PaxlstType
        {
            get { return _paxlstType; }
            set
            {
                _paxlstType = value;
                _edifactMessage = String.Empty; // reset EDIFACT message since the Paxlst type has changed
            }
        }

        public String CountryEntity
        {
            get { return _countryEntity; }
            set
            {
                _countryEntity = value;
                _edifactMessage = String.Empty; // reset EDIFACT message since the country entity has changed
            }
        }
        public String PaxlstRecipientID
        {
            get { return _paxlstRecipientID; }
            set { _paxlstRecipientID = value; }
        }

        public String CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }

        public Carrier Carrier
        {
            get { return _carrier; }
            set { _carrier = value; }
        }

        public String AirportCode
        {
            get { return _airportCode; }
            set { _airportCode = value; }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        public byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { _flightSegmentNo = value; }
        }

        public long? HoursToDeparture
        {
            get { return _hoursToDeparture; }
            set { _hoursToDeparture = value; }
        }

        public FlightType FlightType
        {
            get { return _flightType; }
            set { _flightType = value; }
        }

        public FlightRouting Routing
        {
            get { return _routing; }
            set { _routing = value; }
        }

        public ArrayList ManifestRecordIDs
        {
            get { return _manifestRecordIDs; }
            set { _manifestRecordIDs = value; }
        }

        /// <summary>
        /// Used to dermine if the Paxlst request is intended to be sent in Pre-vet mode
        /// </summary>
        public bool IsPreVet
        {
            get { return _isPreVet; }
            set { _isPreVet = value; }
        }

        /// <summary>
        /// While the Paxlst operation mode (i.e. Production or Test) is determined by
        /// official authorization from the country authorities, this property will be populated with a 
        /// true or false value depending on whether the departing flight is a real one, or a 'test' flight.
        /// This value will be used alongside the authorized production mode, and this should determine whether
        /// or not the Paxlst string is to be send to a live or test gateway system.
        /// </summary>
        public bool IsProductionEnvironment
        {
            get { return _isProductionEnvironment; }
            set { _isProductionEnvironment = value; }
        }

        /// <summary>
        /// To indicate that it came from an external interface and should not add to the database
        /// </summary>
        public bool IsExternal
        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }

        /// <summary>
        /// Because the type and country setters clear this value, a message assigned before a later
        /// change to either of them is lost, so assign it last. For example, on a request built
        /// with PaxlstType.NotSet, any assignment stores an empty string.
        /// </summary>
        public String EdifactMessage
        {
            get { return _edifactMessage; }
            set
            {
                // only set EDIFACT message if everything has been set on the object
                // otherwise it is pointless to store it
                if (_paxlstType != PaxlstType.NotSet && !String.IsNullOrEmpty(_countryEntity))
                {
                    _edifactMessage = value;
                }
                else
                {
                    _edifactMessage = String.Empty;
                }
            }
        }

        public String EdifactFilename
        {
            get { return _edifactFilename; }
            set { _edifactFilename = value; }
        }

        public MasterCrewMemberSecurityRule MasterCrewMemberSecurityRule
        {
            get { return _masterCrewMemberSecurityRule; }
            set { _masterCrewMemberSecurityRule = value; }
        }

        public CrewMemberSecurityRule CrewMemberSecurityRule
        {
            get { return _crewMemberSecurityRule; }
            set { _crewMemberSecurityRule = value; }
        }

        public PassengerSecurityRule PassengerSecurityRule
        {
            get { return _passengerSecurityRule; }
            set { _passengerSecurityRule = value; }
        }

        public EmployeeSecurityRule EmployeeSecurityRule
        {
            get { return _employeeSecurityRule; }
            set { _employeeSecurityRule = value; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Checks the four personnel types in turn and uses a rule only when it is set and its
        /// HasCommunicationConfigs is true. In every other case, including NotSet or a type whose
        /// rule is missing, it returns null, so callers must handle null. The production argument
        /// defaults to true and does not read this object's IsProductionEnvironment, so callers
        /// have to pass it themselves.
        /// </summary>
        public SecurityRuleCommunicationConfig GetCommunicationConfigByPaxlstPersonnelType(
            PaxlstPersonnelType personnelType,
            ApisTransmissionType transmissionType, bool isProductionEnvironment = true)
        {
            if (personnelType == PaxlstPersonnelType.MasterCrewList &&
                MasterCrewMemberSecurityRule != null &&
                MasterCrewMemberSecurityRule.HasCommunicationConfigs)
            {
                return MasterCrewMemberSecurityRule.CommunicationConfigs.GetCommunicationConfig(transmissionType, isProductionEnvironment);
            }
            else if (personnelType == PaxlstPersonnelType.CrewManifest &&
                CrewMemberSecurityRule != null &&
                CrewMemberSecurityRule.HasCommunicationConfigs)
            {
                return CrewMemberSecurityRule.CommunicationConfigs.GetCommunicationConfig(transmissionType, isProductionEnvironment);
            }
            else if (personnelType == PaxlstPersonnelType.PassengerManifest &&
                PassengerSecurityRule != null &&
                PassengerSecurityRule.HasCommunicationConfigs)
            {
                return PassengerSecurityRule.CommunicationConfigs.GetCommunicationConfig(transmissionType, isProductionEnvironment);
            }
            else if (personnelType == PaxlstPersonnelType.EmployeeList &&
                EmployeeSecurityRule != null &&
                EmployeeSecurityRule.HasCommunicationConfigs)
            {
                return EmployeeSecurityRule.CommunicationConfigs.GetCommunicationConfig(transmissionType, isProductionEnvironment);
            }
            return null;
        }

        /// <summary>
        /// Only passengers and crew have a mapping; every other flight personnel type becomes
        /// NotSet, for which GetCommunicationConfigByPaxlstPersonnelType returns null.
        /// MasterCrewList and EmployeeList are never produced here.
        /// </summary>
        public static PaxlstPersonnelType MapFlightPersonnelTypeToPaxlstPersonnelType(FlightPersonnelType personnelType)
        {
            switch (personnelType)
            {
                case FlightPersonnelType.Passengers:
                    return PaxlstPersonnelType.PassengerManifest;
                case FlightPersonnelType.Crew:
                    return PaxlstPersonnelType.CrewManifest;
                default:
                    return PaxlstPersonnelType.NotSet;
            }
        }
        #endregion Public Methods
    }
}
