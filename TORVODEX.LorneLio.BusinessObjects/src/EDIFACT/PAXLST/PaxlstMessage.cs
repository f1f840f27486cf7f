/*
 * Models a PAXLST passenger, crew, gate-pass or employee manifest as an XML-serializable object
 * and checks it before use. DeserializePaxlstXmlMessage reads the XML with DTDs refused, then
 * cleans every child record. IsValidPaxlstMessage clears the shared error list and runs header,
 * document-code and content checks, with the content rules picked by the personnel type of a
 * PaxlstRequest. Child records report their own errors, which are copied into the message's list
 * with blank lines between groups and exposed either as a list or as trimmed text. TravelDocument
 * holds one travel document, with a strict mode that reports errors and a lenient mode that blanks
 * invalid fields.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    /// <summary>
    /// Field shapes are checked only when IsValidPaxlstMessage runs. The setters trim or format
    /// values but never reject them.
    /// </summary>
    [XmlRoot("Message", IsNullable = false)]
    public class PaxlstMessage
    {
        private const string REGEX_Date = @"^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        /// <summary>
        /// Four digits with no separator, hours 00-23 and minutes 00-59: 1537 passes, while 2400
        /// and 15:37 fail.
        /// </summary>
        private const string REGEX_Time = @"^([0-1][0-9]|[2][0-3])([0-5][0-9])$";
        /// <summary>
        /// Letters, digits, asterisks and whitespace, from 1 to 35 characters, so an empty sender
        /// ID fails.
        /// </summary>
        private const string REGEX_InterchangeSenderID = @"^([a-zA-Z0-9\*\s]{1,35})$";
        private const string REGEX_InterchangeControlRef = @"^([a-zA-Z0-9]{1,14})$";
        private const string REGEX_ApplicationSenderID = @"^([a-zA-Z0-9\*\s]{1,35})$";
        private const string REGEX_GroupRefNo = @"^([a-zA-Z0-9]{1,14})$";
        private const string REGEX_MessageRefNo = @"^([a-zA-Z0-9]{1,14})$";
        /// <summary>
        /// Only these six codes pass. IsValidDocumentNameCode then picks the DocumentID pattern for
        /// the code; 655 has none.
        /// </summary>
        private const string REGEX_DocumentNameCode = @"^(10|250|266|336|655|745)$";
        private const string REGEX_DocumentID_10 = @"^(A|C|D)$";
        /// <summary>
        /// Both the empty alternative and the trailing ? let an empty DocumentID pass for code 250.
        /// Otherwise the ID must equal one of the listed values exactly.
        /// </summary>
        private const string REGEX_DocumentID_250 = @"^(C|CC|B|BC|A|D||E|EC|F|FC|CLOB)?$";
        private const string REGEX_DocumentID_266 = @"^(CLNB|CLOB|CL|XF|CF)$";
        private const string REGEX_DocumentID_336 = @"^(G|H|I)$";
        /// <summary>
        /// The group is optional, so an empty DocumentID is accepted for code 745.
        /// </summary>
        private const string REGEX_DocumentID_745 = @"^(CP|XR|RP|NC)?$";
        /// <summary>
        /// Zero length is allowed, so an empty ReferenceID or RevisionID passes. RevisionID takes
        /// at most three digits: 1 or 123 pass, 1000 fails.
        /// </summary>
        private const string REGEX_ReferenceID = @"^([a-zA-Z0-9]{0,25})$";
        private const string REGEX_RevisionID = @"^([0-9]{0,3})$";

        private string _interchangeDate;
        private string _interchangeTime;
        private string _interchangeSenderID;
        private string _interchangeControlRef;
        private string _applicationSenderID;
        private string _marketingCarrierName;
        private string _groupRefNo;
        private string _messageRefNo;
        private string _documentNameCode;
        private string _documentID;
        private string _referenceID;
        private string _revisionID;

        /// <summary>
        /// These start as null here. The parameterless constructor gives every list except
        /// Employees an empty instance, so Employees stays null until assigned, and code reading it
        /// checks for null first.
        /// </summary>
        private Contact _reportingParty = null;
        private List<Flight> _flights = null;
        private List<CrewMember> _crewMembers = null;
        private List<Passenger> _passengers = null;
        private List<GatePass> _gatePasses = null;
        private List<Employee> _employees = null;

        /// <summary>
        /// Collects messages from every check on this object and from the child records.
        /// IsValidPaxlstMessage clears it first, so it reflects only the latest run.
        /// </summary>
        private List<string> _validationErrors = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public PaxlstMessage()
        {
            // The date is written as yyyy-MM-dd and the time as HHmm from the local clock, both
            // fitting their validation patterns, so an unset header still passes those two checks.
            this.InterchangeDate = DateTime.Now.ToString("yyyy-MM-dd");
            this.InterchangeTime = DateTime.Now.ToString("HHmm");
            this.InterchangeSenderID = string.Empty;
            this.InterchangeControlRef = string.Empty;
            this.ApplicationSenderID = string.Empty;
            this.MarketingCarrierName = string.Empty;
            // Only GroupRefNo and RevisionID get non-empty defaults. The sender IDs, control
            // reference and message reference start empty, which their patterns reject until real
            // values are set.
            this.GroupRefNo = "01";
            this.MessageRefNo = string.Empty;
            this.DocumentNameCode = string.Empty;
            this.DocumentID = string.Empty;
            this.ReferenceID = string.Empty;
            this.RevisionID = "1";
            this.ReportingParty = new Contact();
            this.Flights = new List<Flight>();
            this.CrewMembers = new List<CrewMember>();
            this.Passengers = new List<Passenger>();
            this.GatePasses = new List<GatePass>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="paxlstType"></param>
        public PaxlstMessage(PaxlstType paxlstType)
            : this()
        {
            // Replaces the empty name code and document ID with the values EdifactDocument builds
            // for the given type; every other default from the parameterless constructor stays.
            EdifactDocument _edifactDoc = new EdifactDocument(paxlstType);
            if (_edifactDoc != null)
            {
                this.DocumentNameCode = _edifactDoc.DocumentNameCode;
                this.DocumentID = _edifactDoc.DocumentID;
            }
        }

        /// <summary>
        /// Deserialize PaxlstXml message and create BusinessObject
        /// </summary>
        /// <param name="paxlstXml"></param>
        /// <returns></returns>
        public static PaxlstMessage DeserializePaxlstXmlMessage(string paxlstXml)
        {
            PaxlstMessage _paxlstMessage = null;

            try
            {
                _paxlstMessage = new PaxlstMessage();            

                // XmlSerializer creates the object through the parameterless constructor, so any
                // element absent from the XML keeps its default, such as the current date and
                // time.
                XmlSerializer serializer = new XmlSerializer(typeof(PaxlstMessage));

                // DTD processing is prohibited and no resolver is set, so input containing a
                // DOCTYPE fails to read and external references are not fetched.
                XmlReaderSettings _readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                _paxlstMessage = (PaxlstMessage)serializer.Deserialize(XmlReader.Create(new StringReader(paxlstXml), _readerSettings));
                
                // Cleaning runs straight after reading, so any later validation sees the cleaned
                // child records.
                _paxlstMessage.CleanPaxlstMessage();
            }
            catch (Exception ex)
            {
                // Any failure, whether malformed XML, a refused DTD or an exception from cleaning,
                // is rethrown as one general exception with the cause kept as its inner exception.
                // On success the result is never null.
                throw new Exception("Invalid PaxlstXml manifest format", ex);
            }

            return _paxlstMessage;
        }

        /// <summary>
        /// Sets the APIS Carrier Code for all sub-flights in a new line flight
        /// </summary>
        /// <param name="apisCarrierCode"></param>
        public void SetApisCarrierCode(string apisCarrierCode)
        {
            // Overwrites the code on each flight; a null or empty list makes this a no-op.
            if (this.Flights != null && this.Flights.Count > 0)
            {
                foreach (Flight _flight in this.Flights)
                {
                    _flight.ApisCarrierCode = apisCarrierCode;
                }
            }
        }

        /// <summary>
        /// Clean PAXLST message and all child objects
        /// </summary>
        public void CleanPaxlstMessage()
        {
            // Cleans passengers, crew members, gate passes and employees in that order, skipping
            // any list that is null or empty. Flights and the reporting party are not touched.
            if (this.Passengers != null && this.Passengers.Count > 0)
            {
                foreach (Passenger _passenger in this.Passengers)
                {
                    _passenger.CleanPaxlstPassengerRecord();
                }
            }

            if (this.CrewMembers != null && this.CrewMembers.Count > 0)
            {
                foreach (CrewMember _crewMember in this.CrewMembers)
                {
                    _crewMember.CleanPaxlstCrewMemberRecord();
                }
            }

            if (this.GatePasses != null && this.GatePasses.Count > 0)
            {
                foreach (GatePass _gatePass in this.GatePasses)
                {
                    _gatePass.CleanPaxlstGatePassRecord();
                }
            }

            if (this.Employees != null && this.Employees.Count > 0)
            {
                foreach (Employee _employee in this.Employees)
                {
                    _employee.CleanPaxlstEmployeeRecord();
                }
            }
        }

        /// <summary>
        /// Validates PAXLST member properties and structure
        /// </summary>
        /// <returns></returns>
        public bool IsValidPaxlstMessage(PaxlstRequest paxlstRequest)
        {
            bool _result = true;
            // Errors are cleared before the null check, so a null request returns false and leaves
            // the error list empty.
            _validationErrors.Clear();

            if (paxlstRequest == null)
            {
                return false;
            }

            // The three checks run in turn without stopping early, so one call gathers header,
            // document-code and content errors together.
            if (!IsValidMessageReferences())
            {
                _result = false;
            }

            if (!IsValidDocumentNameCode())
            {
                _result = false;
            }

            if (!IsValidPaxlstRequest(paxlstRequest))
            {
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Validate message references
        /// </summary>
        /// <returns></returns>
        private bool IsValidMessageReferences()
        {
            bool _result = true;

            // The pattern only bounds the digit shape (2010-19-01 fits it), so ParseDate must also
            // return a value for the date to be accepted.
            if (!Regex.IsMatch(this.InterchangeDate, REGEX_Date) || !TORVODEX.Shared.Helpers.Formatting.ParseDate(this.InterchangeDate, DateTimeline.Actual, DateType.ShortDate).HasValue)
            {
                _validationErrors.Add("Invalid Interchange Date");
                _result = false;
            }

            if (!Regex.IsMatch(this.InterchangeTime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Interchange Time");
                _result = false;
            }

            // The sender IDs, control reference, and group and message reference numbers each need
            // at least one character. The rejected value is quoted in the message.
            if (!Regex.IsMatch(this.InterchangeSenderID, REGEX_InterchangeSenderID))
            {
                _validationErrors.Add(string.Format("Invalid Interchange Sender Identification: {0}", this.InterchangeSenderID));
                _result = false;
            }

            if (!Regex.IsMatch(this.InterchangeControlRef, REGEX_InterchangeControlRef))
            {
                _validationErrors.Add(string.Format("Invalid Interchange Control Reference: {0}", this.InterchangeControlRef));
                _result = false;
            }

            if (!Regex.IsMatch(this.ApplicationSenderID, REGEX_ApplicationSenderID))
            {
                _validationErrors.Add(string.Format("Invalid Application Sender Identification: {0}", this.ApplicationSenderID));
                _result = false;
            }

            if (!Regex.IsMatch(this.GroupRefNo, REGEX_GroupRefNo))
            {
                _validationErrors.Add(string.Format("Invalid Group Reference Number: {0}", this.GroupRefNo));
                _result = false;
            }

            if (!Regex.IsMatch(this.MessageRefNo, REGEX_MessageRefNo))
            {
                _validationErrors.Add(string.Format("Invalid Message Reference Number: {0}", this.MessageRefNo));
                _result = false;
            }

            if (!Regex.IsMatch(ReferenceID, REGEX_ReferenceID))
            {
                _validationErrors.Add(string.Format("Invalid Reference Identifier: {0}", this.ReferenceID));
                _result = false;
            }

            if (!Regex.IsMatch(RevisionID, REGEX_RevisionID))
            {
                _validationErrors.Add(string.Format("Invalid Revision Identifier: {0}", this.RevisionID));
                _result = false;
            }

            // A null reporting party adds a single message. An invalid one adds a header line
            // followed by the party's own errors.
            if (this.ReportingParty != null)
            {
                if (!this.ReportingParty.IsValid())
                {
                    _validationErrors.Add("Invalid Reporting Party Details");
                    _validationErrors.AddRange(this.ReportingParty.GetValidationErrorsList());
                    _result = false;
                }
            }
            else
            {
                _validationErrors.Add("Missing Reporting Party Details");
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Validate Document Name Code 
        /// </summary>
        /// <returns></returns>
        private bool IsValidDocumentNameCode()
        {
            bool _result = true;

            // An unknown code adds one message and skips the DocumentID check entirely; only a
            // whitelisted code leads to the per-code ID pattern.
            if (!Regex.IsMatch(DocumentNameCode, REGEX_DocumentNameCode))
            {
                _validationErrors.Add(string.Format("Invalid Document Name Code: {0}", this.DocumentNameCode));
                _result = false;
            }
            else
            {
                switch (DocumentNameCode)
                {
                    // Codes 10, 266 and 336 need an ID equal to one of their listed values; an
                    // empty ID fails.
                    case "10":

                        if (!System.Text.RegularExpressions.Regex.IsMatch(DocumentID, REGEX_DocumentID_10))
                        {
                            _validationErrors.Add(string.Format("Invalid Employee List Document Identifier: {0}", this.DocumentID));
                            _result = false;
                        }

                        break;

                    case "250":

                        if (!System.Text.RegularExpressions.Regex.IsMatch(DocumentID, REGEX_DocumentID_250))
                        {
                            _validationErrors.Add(string.Format("Invalid Crew Flight Manifest Document Identifier: {0}", this.DocumentID));
                            _result = false;
                        }

                        break;

                    case "266":

                        if (!System.Text.RegularExpressions.Regex.IsMatch(DocumentID, REGEX_DocumentID_266))
                        {
                            _validationErrors.Add(string.Format("Invalid Flight Close-Out Document Identifier: {0}", this.DocumentID));
                            _result = false;
                        }

                        break;

                    case "336":

                        if (!System.Text.RegularExpressions.Regex.IsMatch(DocumentID, REGEX_DocumentID_336))
                        {
                            _validationErrors.Add(string.Format("Invalid Master Crew List (MCL) Document Identifier: {0}", this.DocumentID));
                            _result = false;
                        }

                        break;

                    // Any DocumentID is cleared by writing the backing field directly, bypassing
                    // the setter, and this case never adds an error.
                    case "655":

                        //There is no DocumentId for Gate Pass List
                        _documentID = string.Empty;

                        break;

                    case "745":

                        if (!System.Text.RegularExpressions.Regex.IsMatch(DocumentID, REGEX_DocumentID_745))
                        {
                            _validationErrors.Add(string.Format("Invalid Passenger List Manifest Document Identifier: {0}", this.DocumentID));
                            _result = false;
                        }

                        break;

                    // No code that passes REGEX_DocumentNameCode reaches this branch.
                    default:
                        break;
                }
            }

            return _result;
        }

        /// <summary>
        /// Validate PaxlstMessage against PaxlstRequest
        /// </summary>
        /// <param name="paxlstRequest"></param>
        /// <returns></returns>
        private bool IsValidPaxlstRequest(PaxlstRequest paxlstRequest)
        {
            // The personnel type derived from the request's PaxlstType decides both the flight
            // check and which child list must be present. The message's own DocumentNameCode is
            // not consulted here.
            PaxlstPersonnelType _paxlstPersonnel = EdifactDocument.GetPaxlstPersonnelTypeByPaxlstType(paxlstRequest.PaxlstType);
            bool _result = true;

            if (this.Flights == null || this.Flights.Count == 0)
            {
                // An empty string goes in before each group of messages, so the joined text shows
                // a blank line between groups; ValidationErrorsText trims any leading one.
                _validationErrors.Add("");
                _validationErrors.Add(string.Format("Missing {0} Flight Details", _paxlstPersonnel.GetDescription()));
                _result = false;
            }
            else
            {
                foreach (Flight _flight in this.Flights)
                {
                    // Combined and crew manifest types use the general flight check, while master
                    // crew list, employee list and gate pass types each use their own. For any
                    // other personnel type, no flight adds an error here.
                    if ((_paxlstPersonnel == PaxlstPersonnelType.Combined && !_flight.IsValid()) ||
                        (_paxlstPersonnel == PaxlstPersonnelType.CrewManifest && !_flight.IsValid()) ||
                        (_paxlstPersonnel == PaxlstPersonnelType.MasterCrewList && !_flight.IsValidMclFlight()) ||
                        (_paxlstPersonnel == PaxlstPersonnelType.EmployeeList && !_flight.IsValidEmployeeListFlight()) ||
                        (_paxlstPersonnel == PaxlstPersonnelType.GatePass && !_flight.IsValidGatePassFlight()))
                    {
                        _validationErrors.Add("");
                        _validationErrors.AddRange(_flight.GetValidationErrorsList(true));
                        _result = false;
                    }
                }
            }

            // Passengers are checked only for combined lists whose request type is neither
            // CmConfirmation nor Passenger and whose passenger security rule is set. In every
            // other case passengers are not required.
            if (_paxlstPersonnel == PaxlstPersonnelType.Combined)
            {
                if (paxlstRequest.PaxlstType != PaxlstType.CmConfirmation && paxlstRequest.PaxlstType != PaxlstType.Passenger)
                {
                    if (paxlstRequest.PassengerSecurityRule != null)
                    {
                        if (!this.HasPassengerDetails)
                        {
                            _validationErrors.Add("");
                            _validationErrors.Add("Missing Passenger Details");
                            _result = false;
                        }
                        else
                        {
                            // In pre-vet mode without batch validation, invalid passengers are
                            // removed from this message's list in place and add no errors, so the
                            // result stays true. Otherwise each invalid passenger adds its own
                            // errors and fails the check.
                            if (paxlstRequest.IsPreVet && !paxlstRequest.PassengerSecurityRule.IsBatchValidationRequired)
                            {
                                this.Passengers.RemoveAll(x => x.IsValidPaxlstPassengerRecord(paxlstRequest) == false);
                            }
                            else
                            {
                                foreach (Passenger _passenger in this.Passengers)
                                {
                                    if (!_passenger.IsValidPaxlstPassengerRecord(paxlstRequest))
                                    {
                                        _validationErrors.Add("");
                                        _validationErrors.AddRange(_passenger.GetValidationErrorsList(true));
                                        _result = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (_paxlstPersonnel == PaxlstPersonnelType.MasterCrewList)
            {
                // A master crew list needs at least one crew member, and each member is checked
                // against the request.
                if (!this.HasCrewMemberDetails)
                {
                    _validationErrors.Add("");
                    _validationErrors.Add("Missing Master Crew List Details");
                    _result = false;
                }
                else
                {
                    foreach (CrewMember _crewMember in this.CrewMembers)
                    {
                        if (!_crewMember.IsValidMasterCrewMember(paxlstRequest))
                        {
                            _validationErrors.Add("");
                            _validationErrors.AddRange(_crewMember.ValidationErrorsList(true));
                            _result = false;
                        }
                    }
                }
            }
            else if (_paxlstPersonnel == PaxlstPersonnelType.CrewManifest)
            {
                // Crew manifests run the same member check and report the same missing-details
                // message as the master crew list branch.
                if (!this.HasCrewMemberDetails)
                {
                    _validationErrors.Add("");
                    _validationErrors.Add("Missing Master Crew List Details");
                    _result = false;
                }
                else
                {
                    foreach (CrewMember _crewMember in this.CrewMembers)
                    {
                        if (!_crewMember.IsValidMasterCrewMember(paxlstRequest))
                        {
                            _validationErrors.Add("");
                            _validationErrors.AddRange(_crewMember.ValidationErrorsList(true));
                            _result = false;
                        }
                    }
                }
            }
            else if (_paxlstPersonnel == PaxlstPersonnelType.GatePass)
            {
                // Gate-pass types need at least one gate pass, and each record's errors are copied
                // in after a blank separator.
                if (!this.HasGatePassDetails)
                {
                    _validationErrors.Add("");
                    _validationErrors.Add("Missing Gate Pass Details");
                    _result = false;
                }
                else
                {
                    foreach (GatePass _gatePass in this.GatePasses)
                    {
                        if (!_gatePass.IsValidPaxlstGatePassRecord(paxlstRequest))
                        {
                            _validationErrors.Add("");
                            _validationErrors.AddRange(_gatePass.GetValidationErrorsList(true));
                            _result = false;
                        }
                    }
                }
            }

            else if (_paxlstPersonnel == PaxlstPersonnelType.EmployeeList)
            {
                // An Employees list that is null counts as missing, which is the default after the
                // parameterless constructor.
                if (!this.HasEmployeeDetails)
                {
                    _validationErrors.Add("");
                    _validationErrors.Add("Missing Employee Details");
                    _result = false;
                }
                else
                {
                    foreach (Employee _employee in this.Employees)
                    {
                        if (!_employee.IsValidEmployee(paxlstRequest))
                        {
                            _validationErrors.Add("");
                            _validationErrors.AddRange(_employee.ValidationErrorsList(true));
                            _result = false;
                        }
                    }
                }
            }

            return _result;
        }

        #region Properties

        /// <summary>
        /// Interchange Header - Date
        /// </summary>
        [XmlElement(ElementName = "InterchangeDate")]
        public string InterchangeDate
        {
            get
            {
                return _interchangeDate;
            }
            set
            {
                // This setter and the other Trim-based setters call Trim on the incoming value, so
                // assigning null throws a NullReferenceException.
                this._interchangeDate = value.Trim();
            }
        }

        /// <summary>
        /// Interchange Header - Time
        /// </summary>
        [XmlElement(ElementName = "InterchangeTime")]
        public string InterchangeTime
        {
            get
            {
                return _interchangeTime;
            }
            set
            {
                this._interchangeTime = value.Trim();
            }
        }

        /// <summary>
        /// Interchange Header - Sender ID
        /// </summary>
        [XmlElement(ElementName = "InterchangeSenderID")]
        public string InterchangeSenderID
        {
            get
            {
                return _interchangeSenderID;
            }
            set
            {
                // The length passed matches the 35-character upper bound in
                // REGEX_InterchangeSenderID.
                this._interchangeSenderID = value.FormatString(true, 35);
            }
        }

        /// <summary>
        /// Interchange Header - ControlRef
        /// </summary>
        [XmlElement(ElementName = "InterchangeControlRef")]
        public string InterchangeControlRef
        {
            get
            {
                return _interchangeControlRef;
            }
            set
            {
                // The length 14 matches the upper bound in REGEX_InterchangeControlRef.
                this._interchangeControlRef = value.FormatString(true, 14);
            }
        }

        /// <summary>
        /// Interchange Header - ApplicationSenderID
        /// </summary>
        [XmlElement(ElementName = "ApplicationSenderID")]
        public string ApplicationSenderID
        {
            get
            {
                return _applicationSenderID;
            }
            set
            {
                this._applicationSenderID = value.FormatString(true, 35);
            }
        }

        /// <summary>
        /// Interchange Header - GroupRefNo (Use EdifactDocument.GroupRefNo)
        /// </summary>
        [XmlElement(ElementName = "GroupRefNo")]
        public string GroupRefNo
        {
            get
            {
                return _groupRefNo;
            }
            set
            {
                // The length 14 matches REGEX_GroupRefNo; the constructor's default "01" fits it.
                this._groupRefNo = value.FormatString(true, 14);
            }
        }

        /// <summary>
        /// Message Reference Number
        /// </summary>
        [XmlElement(ElementName = "MessageRefNo")]
        public string MessageRefNo
        {
            get
            {
                return _messageRefNo;
            }
            set
            {
                this._messageRefNo = value.FormatString(true, 14);
            }
        }

        /// <summary>
        /// Message Reference ID
        /// </summary>
        [XmlElement(ElementName = "ReferenceID")]
        public string ReferenceID
        {
            get
            {
                return _referenceID;
            }
            set
            {
                // The length 25 matches the upper bound in REGEX_ReferenceID.
                this._referenceID = value.FormatString(true, 25);
            }
        }

        /// <summary>
        /// Revision ID
        /// </summary>
        [XmlElement(ElementName = "RevisionID")]
        public string RevisionID
        {
            get
            {
                return _revisionID;
            }
            set
            {
                // Only trimmed, so a value longer than three digits is left for REGEX_RevisionID
                // to reject.
                this._revisionID = value.Trim();
            }
        }

        /// <summary>
        /// PAXLST Message - Reporting Party
        /// </summary>
        [XmlElement(ElementName = "ReportingParty")]
        public Contact ReportingParty
        {
            get
            {
                return this._reportingParty;
            }
            // A null value here makes IsValidMessageReferences report a missing reporting party.
            set
            {
                this._reportingParty = value;
            }
        }

        /// <summary>
        /// Document - NameCode
        /// </summary>
        [XmlElement(ElementName = "DocumentNameCode")]
        public string DocumentNameCode
        {
            get
            {
                return _documentNameCode;
            }
            set
            {
                // Trimming lets a padded code such as " 745 " pass the whitelist.
                this._documentNameCode = value.Trim();
            }
        }

        /// <summary>
        /// Document - ID
        /// </summary>
        [XmlElement(ElementName = "DocumentID")]
        public string DocumentID
        {
            get
            {
                return _documentID;
            }
            set
            {
                // IsValidDocumentNameCode may later clear this for code 655 without going through
                // the setter.
                this._documentID = value.Trim();
            }
        }

        /// <summary>
        /// User-defined field to include Carrier Name for filesharing out
        /// </summary>
        [XmlElement(ElementName = "MarketingCarrierName")]
        public string MarketingCarrierName
        {
            get
            {
                return _marketingCarrierName;
            }
            set
            {
                this._marketingCarrierName = value.Trim();
            }
        }

        /// <summary>
        /// PAXLST Message - Flights
        /// </summary>
        [XmlArray("FLIGHTS"), XmlArrayItem("Flight")]
        public List<Flight> Flights
        {
            get
            {
                return this._flights;
            }
            set
            {
                // Null is accepted: validation then reports missing flights and SetApisCarrierCode
                // does nothing.
                this._flights = value;
            }
        }

        /// <summary>
        /// PAXLST Message - Crew Members
        /// </summary>
        [XmlArray("CREWS"), XmlArrayItem("Crew")]
        public List<CrewMember> CrewMembers
        {
            get
            {
                return this._crewMembers;
            }
            set
            {
                this._crewMembers = value;
            }
        }


        /// <summary>
        /// True if CrewMemberList contains any items
        /// </summary>
        [XmlIgnore]
        public bool HasCrewMemberDetails
        {
            get
            {
                // Both a null list and an empty list give false; the other Has properties follow
                // the same rule.
                return (this._crewMembers != null && this._crewMembers.Count > 0);
            }
        }

        /// <summary>
        /// PAXLST Message - Passengers
        /// </summary>
        [XmlArray("MANIFEST"), XmlArrayItem("PAX")]
        public List<Passenger> Passengers
        {
            get
            {
                return this._passengers;
            }
            set
            {
                this._passengers = value;
            }
        }

        /// <summary>
        /// True if PassengerList contains any items
        /// </summary>
        [XmlIgnore]
        public bool HasPassengerDetails
        {
            get
            {
                return (this._passengers != null && this._passengers.Count > 0);
            }
        }

        /// <summary>
        /// PAXLST Message - GatePasses
        /// </summary>
        [XmlArray("GATE_PASSES"), XmlArrayItem("GatePass")]
        public List<GatePass> GatePasses
        {
            get
            {
                return this._gatePasses;
            }
            set
            {
                this._gatePasses = value;
            }
        }

        /// <summary>
        /// True if GatePasses contains any items
        /// </summary>
        [XmlIgnore]
        public bool HasGatePassDetails
        {
            get
            {
                return (this._gatePasses != null && this._gatePasses.Count > 0);
            }
        }

        /// <summary>
        /// PAXLST Message - Employees
        /// </summary>
        [XmlArray("EMPLOYEES"), XmlArrayItem("Employee")]
        public List<Employee> Employees
        {
            get
            {
                return this._employees;
            }
            set
            {
                this._employees = value;
            }
        }

        /// <summary>
        /// True if Employees contains any items
        /// </summary>
        [XmlIgnore]
        public bool HasEmployeeDetails
        {
            get
            {
                return (this._employees != null && this._employees.Count > 0);
            }
        }
        #endregion

        #region Validation-Related Properties

        /// <summary>
        /// PaxlstMessage - Validation Errors
        /// </summary>
        [XmlIgnore]
        public List<string> ValidationErrorsList
        {
            get
            {
                // Returns the live list rather than a copy. A caller's changes show up here, and
                // the next IsValidPaxlstMessage clears what the caller holds.
                return this._validationErrors;
            }
        }

        /// <summary>
        /// PaxlstMessage - Validation Errors (string)
        /// </summary>
        [XmlIgnore]
        public string ValidationErrorsText
        {
            get
            {
                StringBuilder _result = new StringBuilder();
                foreach (string _validationError in this._validationErrors)
                {
                    _result.AppendLine(_validationError);
                }

                // One error per line, then Trim removes a leading blank separator line and the
                // final line break.
                return _result.ToString().Trim();
            }
        }
        #endregion
    }

    #region TravelDocument
    /// <summary>
    /// PAXLST_PAX_DOCU - Travel documents
    /// </summary>
    public class TravelDocument
    {
        /// <summary>
        /// Fields start empty, so the patterns never see null. DocNo takes 1 to 35 letters or
        /// digits only, so spaces or dashes fail the strict check.
        /// </summary>
        private const string REGEX_DocNo = @"^([a-zA-Z0-9]{1,35})$";
        private const string REGEX_Date = @"^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        /// <summary>
        /// Country of issue must be D or exactly three letters: AUS passes, AU fails.
        /// </summary>
        private const string REGEX_Country = @"^(D|[a-zA-Z]{3})$";

        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _docType;
        private string _docNo;
        private string _docExpiry;
        private string _docIssue;

        /// <summary>
        /// Shared by both validation methods and cleared at the start of each.
        /// </summary>
        private List<string> _validationErrors = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        public TravelDocument()
        {
            this._lastName = string.Empty;
            this._firstName = string.Empty;
            this._middleName = string.Empty;
            this._docType = string.Empty;
            this._docNo = string.Empty;
            this._docExpiry = string.Empty;
            this._docIssue = string.Empty;
        }

        /// <summary>
        /// Cleans TravelDocument object
        /// </summary>
        public void CleanPaxlstTravelDocRecord()
        {
            // The cleaned values are stored back through the setters, which trim them as well.
            this.DocNo = this.DocNo.CleanString(DataElementType.AlphaNumeric);
            this.DocIssue = this.DocIssue.CleanString(DataElementType.Alpha);
        }

        /// <summary>
        /// Reports every failing field instead of stopping at the first. DocType only needs to be
        /// non-blank, DocNo and DocIssue must match their patterns, and DocExpiry may be blank.
        /// </summary>
        public bool IsValidPaxlstTravelDocRecord(bool validateExpiryDate = true)
        {
            bool _result = true;
            _validationErrors.Clear();

            if (string.IsNullOrWhiteSpace(this.DocType))
            {
                _validationErrors.Add("Invalid Travel Document Type format");
                _result = false;
            }

            if (!Regex.IsMatch(this.DocNo, REGEX_DocNo))
            {
                _validationErrors.Add("Invalid Travel Document No format");
                _result = false;
            }

            if (!string.IsNullOrWhiteSpace(this.DocExpiry))
            {
                // A non-blank expiry must parse as an EDIFACT date: checked against the future
                // timeline when validateExpiryDate is true, and against the actual timeline when
                // it is false.
                if (!TORVODEX.Shared.Helpers.Formatting.ParseDate(this.DocExpiry, (validateExpiryDate ? DateTimeline.date_future : DateTimeline.Actual), DateType.EdifactDate).HasValue)
                {
                    _validationErrors.Add("Invalid Travel Document Expiry format");
                    _result = false;
                }
            }

            if (!Regex.IsMatch(this.DocIssue, REGEX_Country))
            {
                _validationErrors.Add("Invalid Travel Document Country of Issue format");
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Lenient mode: each invalid field is blanked by writing its backing field directly
        /// instead of being reported. The method returns true in every case and leaves the error
        /// list empty.
        /// </summary>
        public bool IsValidManifestTravelDocRecord()
        {
            bool _result = true;
            _validationErrors.Clear();

            if (string.IsNullOrWhiteSpace(this.DocType))
            {
                this._docType = string.Empty;
            }

            if (!Regex.IsMatch(this.DocNo, REGEX_DocNo))
            {
                this._docNo = string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(this.DocExpiry))
            {
                // Unlike the strict check, the future timeline is always used here, so an expiry
                // that fails it is cleared.
                if (!TORVODEX.Shared.Helpers.Formatting.ParseDate(this.DocExpiry, DateTimeline.date_future, DateType.EdifactDate).HasValue)
                {
                    this._docExpiry = string.Empty;
                }
            }

            if (!Regex.IsMatch(this.DocIssue, REGEX_Country))
            {
                this._docIssue = string.Empty;
            }


            return _result;
        }

        #region Properties

        /// <summary>
        /// TripDoc - Name
        /// </summary>
        [XmlElement(ElementName = "LastName")]
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                // Trim on a null value throws, so each setter in this class needs a non-null
                // string.
                this._lastName = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - FirstName
        /// </summary>
        [XmlElement(ElementName = "FirstName")]
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                this._firstName = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - MiddleName
        /// </summary>
        [XmlElement(ElementName = "MiddleName")]
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                this._middleName = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - Type
        /// </summary>
        [XmlElement(ElementName = "DocType")]
        public string DocType
        {
            get
            {
                return this._docType;
            }
            set
            {
                this._docType = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - No
        /// </summary>
        [XmlElement(ElementName = "DocNo")]
        public string DocNo
        {
            get
            {
                return this._docNo;
            }
            set
            {
                this._docNo = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - Expiry
        /// </summary>
        [XmlElement(ElementName = "DocExpiry")]
        public string DocExpiry
        {
            get
            {
                return _docExpiry;
            }
            set
            {
                this._docExpiry = value.Trim();
            }
        }

        /// <summary>
        /// TripDoc - Issue
        /// </summary>
        [XmlElement(ElementName = "DocIssue")]
        public string DocIssue
        {
            get
            {
                return _docIssue;
            }
            set
            {
                this._docIssue = value.Trim();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns List<string> ValidationErrors
        /// </summary>
        /// <returns></returns>
        public List<string> GetValidationErrorsList()
        {
            // Returns the live list, which the next call to either validation method clears.
            return this._validationErrors;
        }

        /// <summary>
        /// Returns string ValidationErrors
        /// </summary>
        /// <returns></returns>
        public string GetValidationErrorsText()
        {
            StringBuilder _result = new StringBuilder();
            foreach (string _validationError in this._validationErrors)
            {
                _result.AppendLine(_validationError);
            }
            // Trim removes the final line break, and returns an empty string when there are no
            // errors.
            return _result.ToString().Trim();
        }

        #endregion
    }




    #endregion
}
