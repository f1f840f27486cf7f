/*
 * Holds one passenger record of a PAXLST request, normalizes its text fields and checks them
 * against format patterns and against the request's passenger security rule. Values come in
 * through property setters that trim them, and these setters are also what XML serialization uses.
 * CleanPaxlstGatePassRecord rewrites the fields and cleans each travel document.
 * IsValidPaxlstGatePassRecord rebuilds the error list that both GetValidationErrors methods read,
 * so run validation first to get current messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    public class GatePass
    {
        const string REGEX_Date = "^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        const string REGEX_Type = "^(FL|DDU|COT|ZZZ)$";
        /// <summary>
        /// Allows up to 25 letters, digits or hyphens, so an empty UID passes.
        /// </summary>
        const string REGEX_UID = "^([a-zA-Z0-9\\-]{0,25})$";
        /// <summary>
        /// Allows zero to six letters or digits, so an empty PNR passes the format check; only the
        /// required-PNR rule rejects it.
        /// </summary>
        const string REGEX_PNR = "^([a-zA-Z0-9]{0,6})$";
        /// <summary>
        /// Needs at least one letter, with single apostrophes, hyphens or spaces only between
        /// letter groups: "O'Neil" and "Van Dyke" pass, while "Smith-", "A  B" and "" fail.
        /// </summary>
        const string REGEX_LastName = "^[a-zA-Z]+([\\'\\-\\x20][a-zA-Z]+)*$";
        const string REGEX_FirstName = "^[a-zA-Z]+([\\'\\-\\x20][a-zA-Z]+)*$";
        /// <summary>
        /// Same shape as the other name patterns but wrapped as optional, so an empty middle name
        /// passes.
        /// </summary>
        const string REGEX_MiddleName = "^([a-zA-Z]+([\\'\\-\\x20][a-zA-Z]+)*)?$";
        const string REGEX_Gender = "^(M|F|U|X)$";
        const string REGEX_Country = "^(D|[a-zA-Z]{3})$";
        const string REGEX_Airport = "^([a-zA-Z0-9]{3})$";

        private string _type;
        private string _uid;
        private string _pnr;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _dob;
        private string _gender;

        private List<TravelDocument> _travelDocuments;
        /// <summary>
        /// Filled only by IsValidPaxlstGatePassRecord and read by the two GetValidationErrors
        /// methods.
        /// </summary>
        private List<string> _validationErrors = new List<string>();

        /// <summary>
        /// Strings start empty rather than null because Regex.IsMatch throws on null input. An
        /// untouched record therefore fails the Type, last-name and first-name checks but passes
        /// UID, PNR and middle name.
        /// </summary>
        public GatePass()
        {
            _type = string.Empty;
            _uid = string.Empty;
            _pnr = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _gender = string.Empty;

            _travelDocuments = new List<TravelDocument>();
        }

        /// <summary>
        /// Only UID, PNR and the three names are cleaned; Type, DOB and Gender keep their set
        /// values. Each result goes back through its setter, so it is trimmed again.
        /// </summary>
        public void CleanPaxlstGatePassRecord()
        {
            UID = UID.CleanString(DataElementType.AlphaNumeric);
            PNR = PNR.CleanString(DataElementType.AlphaNumeric);
            LastName = LastName.CleanString(DataElementType.Text);
            FirstName = FirstName.CleanString(DataElementType.Text);
            MiddleName = MiddleName.CleanString(DataElementType.Text);

            foreach (TravelDocument td in TravelDocuments)
            {
                td.CleanPaxlstTravelDocRecord();
            }
        }

        public bool IsValidPaxlstGatePassRecord(PaxlstRequest paxlstRequest)
        {
            // True means the record passed. Every check runs even after one fails, so all
            // problems are reported together.
            bool isValid = true;

            // Cleared first so that calling validation twice does not report the same problems
            // twice.
            _validationErrors.Clear();

            if (!Regex.IsMatch(Type, REGEX_Type))
            {
                _validationErrors.Add("Invalid Passenger Type format");
                isValid = false;
            }

            if (!Regex.IsMatch(UID, REGEX_UID))
            {
                _validationErrors.Add("Invalid Unique Identifier format");
                isValid = false;
            }

            // With a security rule, an empty PNR is reported as missing only when the rule
            // requires it. Otherwise the format check runs. Without a rule, only the format is
            // checked, so an empty PNR is accepted.
            if (paxlstRequest.PassengerSecurityRule != null)
            {
                // IsPreVet picks the batch flag, otherwise the check-in flag. The same choice is
                // made for the DOB, gender and travel-document checks below.
                if ((paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchPnrRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInPnrRequired.IsTrueNullableBool()) && string.IsNullOrEmpty(PNR))
                {
                    _validationErrors.Add("Missing Record Locator / PNR");
                    isValid = false;
                }
                else if (!Regex.IsMatch(PNR, REGEX_PNR))
                {
                    _validationErrors.Add("Invalid Record Locator / PNR format");
                    isValid = false;
                }
            }
            else
            {
                if (!Regex.IsMatch(PNR, REGEX_PNR))
                {
                    _validationErrors.Add("Invalid Record Locator / PNR format");
                    isValid = false;
                }
            }
            
            if (!Regex.IsMatch(LastName, REGEX_LastName))
            {
                _validationErrors.Add("Invalid Last Name format");
                isValid = false;
            }

            if (!Regex.IsMatch(FirstName, REGEX_FirstName))
            {
                _validationErrors.Add("Invalid First Name format");
                isValid = false;
            }

            if (!Regex.IsMatch(MiddleName, REGEX_MiddleName))
            {
                _validationErrors.Add("Invalid Middle Name format");
                isValid = false;
            }

            if (paxlstRequest.PassengerSecurityRule != null)
            {
                if ((paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchDobRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInDobRequired.IsTrueNullableBool()))
                {
                    // DOB is parsed only when the rule requires it. Without a rule, or when it is
                    // not required, any DOB text, even an empty one, is left unchecked.
                    if (Formatting.ParseDate(DOB, DateTimeline.date_any, DateType.any).HasValue == false)
                    {
                        _validationErrors.Add("Invalid Date of Birth format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.PassengerSecurityRule != null)
            {
                // Gender must be exactly one of M, F, U or X, and only when required. Lowercase
                // "m" fails because the pattern is case-sensitive.
                if ((paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchGenderRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInGenderRequired.IsTrueNullableBool()) && !Regex.IsMatch(Gender, REGEX_Gender))
                {
                    _validationErrors.Add("Invalid Gender");
                    isValid = false;
                }
            }

            if (paxlstRequest.PassengerSecurityRule != null)
            {
                if (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchTravelDocumentRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInTravelDocumentRequired.IsTrueNullableBool())
                {
                    // A set PaxlstType and at least one document are both needed. An empty list or
                    // an unset type gives "Missing Travel Document Details" instead of checking
                    // the documents.
                    if (paxlstRequest.PaxlstType != PaxlstType.NotSet && TravelDocuments != null && TravelDocuments.Count > 0)
                    {
                        foreach (TravelDocument td in TravelDocuments)
                        {
                            if (!td.IsValidPaxlstTravelDocRecord(true))
                            {
                                // Errors from every failing document are added, using the
                                // documents' own message format, so one passenger can report
                                // several documents.
                                _validationErrors.AddRange(td.GetValidationErrorsList());
                                isValid = false;
                            }
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Travel Document Details");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        [XmlElement(ElementName = "Type")]
        public string Type
        {
            get { return _type; }
            // Trim is called on the incoming value, so assigning null throws a
            // NullReferenceException. The same holds for every string property below.
            set { _type = value.Trim(); }
        }

        [XmlElement(ElementName = "UID")]
        public string UID
        {
            get { return _uid; }
            set { _uid = value.Trim(); }
        }

        [XmlElement(ElementName = "PNR")]
        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value.Trim(); }
        }

        [XmlElement(ElementName = "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value.Trim(); }
        }

        [XmlElement(ElementName = "FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value.Trim(); }
        }

        [XmlElement(ElementName = "MiddleName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value.Trim(); }
        }

        [XmlElement(ElementName = "DOB")]
        public string DOB
        {
            get { return _dob; }
            set { _dob = value.Trim(); }
        }

        [XmlElement(ElementName = "Gender")]
        public string Gender
        {
            get { return _gender; }
            set { _gender = value.Trim(); }
        }

        [XmlArray("TravelDocs")]
        [XmlArrayItem("TravelDoc")]
        public List<TravelDocument> TravelDocuments
        {
            get { return _travelDocuments; }
            // No trimming or null check here; the list is replaced as a whole, and a null list
            // makes the cleaning loop throw.
            set { _travelDocuments = value; }
        }

        public List<string> GetValidationErrorsList(bool includeReference = true)
        {
            List<string> validationErrors = new List<string>();

            if (includeReference)
            {
                foreach (string validationError in _validationErrors)
                {
                    // Example: LastName "Smith", UID "A1" and error "Invalid Gender" give "[Last
                    // Name:Smith UID:A1] Invalid Gender".
                    validationErrors.Add(string.Format("[Last Name:{0} UID:{1}] {2}", LastName, UID, validationError));
                }
            }
            else
            {
                // Returns the internal list itself, not a copy. The next validation clears and
                // refills what the caller holds, and changes the caller makes alter this record's
                // errors.
                validationErrors = _validationErrors;
            }

            return validationErrors;
        }

        public string GetValidationErrorsText(bool includeReference = true)
        {
            StringBuilder errors = new StringBuilder();

            foreach (string validationError in _validationErrors)
            {
                if (includeReference)
                {
                    errors.AppendLine(string.Format("[Last Name:{0} UID:{1}] {2}", LastName, UID, validationError));
                }
                else
                {
                    errors.AppendLine(validationError);
                }
            }

            // Trim drops the final line break added by AppendLine. With no errors the result is an
            // empty string.
            return errors.ToString().Trim();
        }
    }
}
