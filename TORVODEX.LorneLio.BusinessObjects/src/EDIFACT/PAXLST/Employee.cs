/*
 * Holds one employee record for a PAXLST passenger or crew list, as XML-serializable properties
 * whose string setters trim their input. A caller fills the properties, can run
 * CleanPaxlstEmployeeRecord to normalise names, codes, addresses and travel documents, and then
 * calls IsValidEmployee with the request. IsValidEmployee always checks type, identifier and
 * names, and checks the other fields only when the request's EmployeeSecurityRule asks for them.
 * Each failure is added to a private error list that the next validation run clears, and
 * ValidationErrorsList and ValidationErrorsText read that list afterwards.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    public class Employee
    {
        /// <summary>
        /// Matches a four-digit year, a two-digit month and a two-digit day, with optional hyphens,
        /// so both 2-digit-separated and compact forms pass; only the shape is checked, not whether
        /// the day exists.
        /// </summary>
        private static readonly string REGEX_Date = "^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        /// <summary>
        /// Type must be exactly the uppercase text COT; the match is case-sensitive, so "cot"
        /// fails.
        /// </summary>
        private static readonly string REGEX_Type = "^(COT)$";
        /// <summary>
        /// Allows 0 to 25 letters, digits or hyphens, so an empty UID passes.
        /// </summary>
        private static readonly string REGEX_UID = "^([a-zA-Z0-9\\-]{0,25})$";
        /// <summary>
        /// Letter runs joined by a single apostrophe, hyphen or space: "O'Neil" and "Anne-Marie"
        /// pass, while a trailing period, a digit or two spaces in a row fail.
        /// </summary>
        private static readonly string REGEX_LastName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        private static readonly string REGEX_FirstName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        /// <summary>
        /// Same rule as the first and last names, but the whole group is optional, so an empty
        /// middle name passes.
        /// </summary>
        private static readonly string REGEX_MiddleName = @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$";
        /// <summary>
        /// One uppercase letter from the four listed; lowercase input fails because no ignore-case
        /// option is used.
        /// </summary>
        private static readonly string REGEX_Gender = "^(M|F|U|X)$";
        /// <summary>
        /// Either the single letter D or any three letters in either case.
        /// </summary>
        private static readonly string REGEX_Country = "^(D|[a-zA-Z]{3})$";
        private static readonly string REGEX_Airport = "^([a-zA-Z0-9]{3})$";

        /// <summary>
        /// Starts every string as empty and every child object as new, so the regex checks never
        /// receive null. The two addresses get their residence and place roles up front.
        /// </summary>
        public Employee()
        {
            _type = string.Empty;
            _uid = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _gender = string.Empty;
            _contactDetails = new Contact();
            _residenceAddress = new Address(Address.AddressType.Residence);
            _birthPlace = new Address(Address.AddressType.Place);
            _nationality = string.Empty;
            _residence = string.Empty;
            _travelDocuments = new List<TravelDocument>();
        }

        /// <summary>
        /// Normalises the record in place by passing each value through CleanString and writing it
        /// back through the setter, which trims it again. Unlike IsValidEmployee, it assumes
        /// ResidenceAddress, BirthPlace and TravelDocuments are not null; a null one throws. Type,
        /// DOB, Gender and ContactDetails are not cleaned.
        /// </summary>
        public void CleanPaxlstEmployeeRecord()
        {
            UID = UID.CleanString(DataElementType.Text);
            LastName = LastName.CleanString();
            FirstName = FirstName.CleanString();
            MiddleName = MiddleName.CleanString();
            Nationality = Nationality.CleanString(DataElementType.Alpha);
            Residence = Residence.CleanString(DataElementType.Alpha);
            ResidenceAddress.CleanPaxlstAddressRecord();
            BirthPlace.CleanPaxlstAddressRecord();
            foreach (TravelDocument document in TravelDocuments)
            {
                document.CleanPaxlstTravelDocRecord();
            }
        }

        /// <summary>
        /// Runs every applicable check instead of stopping at the first failure, so one call
        /// reports all problems. Type, UID and the three names are always checked. If the request
        /// has no EmployeeSecurityRule, only those five checks run. Otherwise each further field is
        /// checked only when its flag passes IsTrueNullableBool.
        /// </summary>
        public bool IsValidEmployee(PaxlstRequest paxlstRequest)
        {
            bool isvalid = true;
            // Clearing first makes the error list describe only this run, so errors from an
            // earlier call do not linger.
            _validationErrors.Clear();

            if (!Regex.IsMatch(Type, REGEX_Type))
            {
                _validationErrors.Add("Invalid Employee Type format");
                isvalid = false;
            }

            if (!Regex.IsMatch(UID, REGEX_UID))
            {
                _validationErrors.Add("Invalid Unique Identifier format");
                isvalid = false;
            }

            if (!Regex.IsMatch(LastName, REGEX_LastName))
            {
                _validationErrors.Add("Invalid Last Name format");
                isvalid = false;
            }

            if (!Regex.IsMatch(FirstName, REGEX_FirstName))
            {
                _validationErrors.Add("Invalid First Name format");
                isvalid = false;
            }

            if (!Regex.IsMatch(MiddleName, REGEX_MiddleName))
            {
                _validationErrors.Add("Invalid Middle Name format");
                isvalid = false;
            }

            // Country Security Restrictions
            if (paxlstRequest.EmployeeSecurityRule != null)
            {
                // Date of Birth
                if (paxlstRequest.EmployeeSecurityRule.IsDobRequired.IsTrueNullableBool())
                {
                    // The date of birth has no regex check here; it is valid when
                    // Formatting.ParseDate, given date_any and dob, returns a value.
                    if (!Formatting.ParseDate(DOB, DateTimeline.date_any, DateType.dob).HasValue)
                    {
                        _validationErrors.Add("Invalid Date of Birth format");
                        isvalid = false;
                    }
                }

                // Gender
                if (paxlstRequest.EmployeeSecurityRule.IsGenderRequired.IsTrueNullableBool())
                {
                    if (!Regex.IsMatch(Gender, REGEX_Gender))
                    {
                        _validationErrors.Add("Invalid Gender");
                        isvalid = false;
                    }
                }

                // Country of Nationality
                if (paxlstRequest.EmployeeSecurityRule.IsNationalityRequired.IsTrueNullableBool())
                {
                    if (!Regex.IsMatch(Nationality, REGEX_Country))
                    {
                        _validationErrors.Add("Invalid Country of Nationality format");
                        isvalid = false;
                    }
                }

                // Country of Residence
                if (paxlstRequest.EmployeeSecurityRule.IsResidenceRequired.IsTrueNullableBool())
                {
                    if (!Regex.IsMatch(Residence, REGEX_Country))
                    {
                        _validationErrors.Add("Invalid Country of Residence format");
                        isvalid = false;
                    }
                }

                // Residence Address
                if (paxlstRequest.EmployeeSecurityRule.IsHomeAddressRequired.IsTrueNullableBool())
                {
                    // A null address is reported as missing rather than passed on to the address
                    // validator.
                    if (ResidenceAddress != null)
                    {
                        // The type is reset before validating because the property setter accepts
                        // any Address, and the address's own rules depend on its role.
                        ResidenceAddress.Type = Address.AddressType.Residence;
                        if (!ResidenceAddress.IsValidPaxlstAddressRecord())
                        {
                            _validationErrors.Add("Invalid Home Address Details");
                            // A summary line comes first, followed by the address's own detailed
                            // errors.
                            _validationErrors.AddRange(ResidenceAddress.GetValidationErrorsList());
                            isvalid = false;
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Home Address Details");
                        isvalid = false;
                    }
                }

                // Birth Place
                if (paxlstRequest.EmployeeSecurityRule.IsBirthPlaceRequired.IsTrueNullableBool())
                {
                    if (BirthPlace != null)
                    {
                        BirthPlace.Type = Address.AddressType.Place;
                        if (!BirthPlace.IsValidPaxlstAddressRecord())
                        {
                            _validationErrors.Add("Invalid Place of Birth Details");
                            // This reads the backing field, which is the same object as
                            // BirthPlace.
                            _validationErrors.AddRange(_birthPlace.GetValidationErrorsList());
                            isvalid = false;
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Place of Birth Details");
                        isvalid = false;
                    }
                }

                // Travel Documents
                if (paxlstRequest.EmployeeSecurityRule.IsTravelDocumentRequired.IsTrueNullableBool())
                {
                    // A null list and an empty list both count as missing travel documents.
                    if (TravelDocuments != null && TravelDocuments.Count > 0)
                    {
                        foreach (TravelDocument document in TravelDocuments)
                        {
                            // Every document is validated, and each failing one adds its own
                            // errors. Unlike addresses, no summary line is added first.
                            if (!document.IsValidPaxlstTravelDocRecord(false))
                            {
                                _validationErrors.AddRange(document.GetValidationErrorsList());
                                isvalid = false;
                            }
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Travel Document Details");
                        isvalid = false;
                    }
                }
            }

            return isvalid;
        }

        #region Properties

        [XmlElement(ElementName = "Type")]
        public string Type
        {
            get { return _type; }
            // Setters call Trim on the value, so assigning null throws a NullReferenceException.
            // The same holds for every string property here.
            set { _type = value.Trim(); }
        }

        [XmlElement(ElementName = "UID")]
        public string UID
        {
            get { return _uid; }
            set { _uid = value.Trim(); }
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

        [XmlElement(ElementName = "ContactDetails")]
        public Contact ContactDetails
        {
            get { return _contactDetails; }
            // The object-valued properties are stored as given, with no trimming or null guard, so
            // they can become null after construction.
            set { _contactDetails = value; }
        }

        [XmlElement(ElementName = "ResidenceAddress")]
        public Address ResidenceAddress
        {
            get { return _residenceAddress; }
            set { _residenceAddress = value; }
        }

        [XmlElement(ElementName = "BirthPlace")]
        public Address BirthPlace
        {
            get { return _birthPlace; }
            set { _birthPlace = value; }
        }

        [XmlElement(ElementName = "Nationality")]
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value.Trim(); }
        }

        [XmlElement(ElementName = "Residence")]
        public string Residence
        {
            get { return _residence; }
            set { _residence = value.Trim(); }
        }

        [XmlArray("TravelDocs")]
        [XmlArrayItem("TravelDoc")]
        public List<TravelDocument> TravelDocuments
        {
            get { return _travelDocuments; }
            set { _travelDocuments = value; }
        }

        #endregion

        #region Validation Error Handling

        /// <summary>
        /// With includeReference, each error is prefixed with the current last name, for example
        /// "[EMPLOYEE:&lt;last name&gt;] Invalid Gender". Without it, the stored errors are
        /// returned without a prefix.
        /// </summary>
        public List<string> ValidationErrorsList(bool includeReference = true)
        {
            List<string> validationErrorsList = new List<string>();
            if (includeReference == true)
            {
                foreach (string error in _validationErrors)
                {
                    validationErrorsList.Add($"[EMPLOYEE:{LastName}] {error}");
                }
            }
            else
            {
                validationErrorsList = _validationErrors;
            }
            return validationErrorsList;
        }

        /// <summary>
        /// Builds one line per error, using the same optional last-name prefix as
        /// ValidationErrorsList. The final Trim removes the trailing line break and returns an
        /// empty string when there are no errors.
        /// </summary>
        public string ValidationErrorsText(bool includeReference = true)
        {
            StringBuilder errorsText = new StringBuilder();
            foreach (string error in _validationErrors)
            {
                if (includeReference == true)
                {
                    errorsText.AppendLine($"[EMPLOYEE:{LastName}] {error}");
                }
                else
                {
                    errorsText.AppendLine(error);
                }
            }
            return errorsText.ToString().Trim();
        }

        #endregion

        // Attributes
        private string _type;
        private string _uid;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _dob;
        private string _gender;
        private Contact _contactDetails;
        private Address _residenceAddress;
        private Address _birthPlace;
        private string _nationality;
        private string _residence;
        private List<TravelDocument> _travelDocuments;
        /// <summary>
        /// Created with the object and only cleared, never replaced, by IsValidEmployee, so the
        /// error readers always have a list to walk.
        /// </summary>
        private List<string> _validationErrors = new List<string>();
    }
}
