/*
 * Holds one crew member's record from a PAXLST passenger and crew manifest, cleans its text
 * fields, and checks them against per-request security rules. Data comes in through XML-serialized
 * properties, and the setters trim each string. CleanPaxlstCrewMemberRecord normalizes the fields
 * and the nested address and travel document records, and is meant to run before validation.
 * IsValidMasterCrewMember or IsValidFlightCrewMember then fills a shared error list.
 * ValidationErrorsList and ValidationErrorsText read that list afterwards, so they reflect only
 * the most recent validation call.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    public class CrewMember
    {
        #region Regular Expression
        /// <summary>
        /// Accepts four digits, then month and day digits with optional hyphens, so both 2020-01-31
        /// and 20200131 match. No validation method in this class uses it; date of birth goes
        /// through ParseDate instead.
        /// </summary>
        private const string REGEX_Date = @"^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        /// <summary>
        /// Crew type must be exactly FM or DDT. The match is case-sensitive, so "fm" fails.
        /// </summary>
        private const string REGEX_Type = @"^(FM|DDT)$";
        /// <summary>
        /// Only CR1 through CR5 match, so the other status codes listed in the StatusOnBoard
        /// summary fail validation here.
        /// </summary>
        private const string REGEX_StatusOnBoard = @"^(CR1|CR2|CR3|CR4|CR5)$";
        /// <summary>
        /// A name is letters, then any number of groups made of one apostrophe, hyphen or space
        /// followed by letters. "O'NEIL-SMITH" matches, but "SMITH-" or "VAN  DAM" with a double
        /// space fails. The pattern sets no length limit.
        /// </summary>
        private const string REGEX_LastName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        private const string REGEX_FirstName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        /// <summary>
        /// Same as the first and last name patterns, but the whole group is optional, so an empty
        /// middle name matches.
        /// </summary>
        private const string REGEX_MiddleName = @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$";
        /// <summary>
        /// Accepts M, F, U or X as a single upper-case letter.
        /// </summary>
        private const string REGEX_Gender = @"^(M|F|U|X)$";
        /// <summary>
        /// Either the single letter D or any three letters in either case, such as "usa" or "GBR".
        /// </summary>
        private const string REGEX_Country = @"^(D|[a-zA-Z]{3})$";
        /// <summary>
        /// Exactly three letters or digits. The pattern does not check that the code exists.
        /// </summary>
        private const string REGEX_Airport = @"^([a-zA-Z0-9]{3})$";
        #endregion

        #region Field Variables
        private string _type;
        private string _statusOnBoard;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private string _dob;
        private string _gender;
        private Contact _contactDetails;
        private Address _residenceAddress;
        private Address _destinationAddress;
        private Address _birthPlace;
        private string _nationality;
        private string _residence;
        private string _origin;
        private string _destination;
        private string _clearance;
        private List<TravelDocument> _travelDocuments;
        /// <summary>
        /// Shared by both validation methods and read by the two output methods. Each validation
        /// call clears it first, so it holds only the errors from the latest run.
        /// </summary>
        private List<string> _validationErrors = new List<string>();
        #endregion

        /// <summary>
        /// Every string starts empty and every nested object is created. This lets Regex.IsMatch,
        /// ParseDate and the cleaning calls run on a freshly built or partly deserialized member
        /// without hitting null.
        /// </summary>
        public CrewMember()
        {
            _type = string.Empty;
            _statusOnBoard = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _middleName = string.Empty;
            _dob = string.Empty;
            _gender = string.Empty;
            _contactDetails = new Contact();
            _residenceAddress = new Address(Address.AddressType.Residence);
            // The destination address starts with the Residence type, the same type
            // ValidateDestinationAddress assigns before it checks the address.
            _destinationAddress = new Address(Address.AddressType.Residence);
            _birthPlace = new Address(Address.AddressType.Place);
            _nationality = string.Empty;
            _residence = string.Empty;
            _origin = string.Empty;
            _destination = string.Empty;
            _clearance = string.Empty;
            _travelDocuments = new List<TravelDocument>();
        }

        /// <summary>
        /// Captialize the alpha characters.
        /// Remove unprintable character, trim and collape multiple spaces to single space
        /// </summary>
        public void CleanPaxlstCrewMemberRecord()
        {
            // Each cleaned value is assigned back through its property, so the setter trims the
            // result again. The data element type passed to CleanString differs for names, country
            // codes and airport codes.
            LastName = LastName.CleanString(DataElementType.Text);
            FirstName = FirstName.CleanString(DataElementType.Text);
            MiddleName = MiddleName.CleanString(DataElementType.Text);
            Nationality = Nationality.CleanString(DataElementType.CountryCode);
            Residence = Residence.CleanString(DataElementType.CountryCode);
            Origin = Origin.CleanString(DataElementType.AirportCode);
            Destination = Destination.CleanString(DataElementType.AirportCode);
            Clearance = Clearance.CleanString(DataElementType.AirportCode);

            // The nested records clean themselves. If one of these properties has been set to
            // null, the call throws.
            ResidenceAddress.CleanPaxlstAddressRecord();
            DestinationAddress.CleanPaxlstAddressRecord();
            BirthPlace.CleanPaxlstAddressRecord();
            // Walks the travel document list in place. A null list set through the property would
            // throw here.
            foreach (TravelDocument travelDoc in TravelDocuments)
            {
                travelDoc.CleanPaxlstTravelDocRecord();
            }
        }

        /// <summary>
        /// Validate the given master Crew members membership in the given request.
        /// Validation errors are stored as list of string which can be retrieve by ValidationErrorsList
        /// </summary>
        /// <param name="paxlstRequest"></param>
        /// <returns></returns>
        public bool IsValidMasterCrewMember(PaxlstRequest paxlstRequest)
        {
            // Every check runs even after a failure, so the caller gets every problem at once
            // rather than only the first.
            bool isValid = true;
            _validationErrors.Clear();

            // Perform master manifest specific validate for each element based on security rule
            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsStatusOnBoardRequired.IsTrueNullableBool())
            {
                if (!Regex.IsMatch(StatusOnBoard, REGEX_StatusOnBoard))
                {
                    _validationErrors.Add("Invalid Status On-Board format");
                    isValid = false;
                }
            }

            // Names are checked without regard to any rule, so an empty first or last name always
            // fails. An empty middle name passes.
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

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsDobRequired.IsTrueNullableBool())
            {
                // DOB is accepted only if ParseDate returns a value when given the past-date
                // timeline. An empty or unparseable string adds the error.
                if (!DOB.ParseDate(DateTimeline.date_past).HasValue)
                {
                    _validationErrors.Add("Invalid Date of Birth format");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsGenderRequired.IsTrueNullableBool())
            {
                if (!Regex.IsMatch(Gender, REGEX_Gender))
                {
                    _validationErrors.Add("Invalid Gender");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsNationalityRequired.IsTrueNullableBool())
            {
                if (!Regex.IsMatch(Nationality, REGEX_Country))
                {
                    _validationErrors.Add("Invalid Country of Nationality format");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsResidenceRequired.IsTrueNullableBool())
            {
                if (!Regex.IsMatch(Residence, REGEX_Country))
                {
                    _validationErrors.Add("Invalid Country of Residence format");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsHomeAddressRequired.IsTrueNullableBool())
            {
                // Assigning the type overwrites whatever type the address had. The address's own
                // messages are appended after a heading line, so the list reads "Invalid Home
                // Address Details" followed by its details.
                if (ResidenceAddress != null)
                {
                    ResidenceAddress.Type = Address.AddressType.Residence;
                    if (!ResidenceAddress.IsValidPaxlstAddressRecord())
                    {
                        _validationErrors.Add("Invalid Home Address Details");
                        _validationErrors.AddRange(ResidenceAddress.GetValidationErrorsList());
                        isValid = false;
                    }
                }
                else
                {
                    _validationErrors.Add("Missing Home Address Details");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsBirthPlaceRequired.IsTrueNullableBool())
            {
                if (BirthPlace != null)
                {
                    BirthPlace.Type = Address.AddressType.Place;
                    if (!BirthPlace.IsValidPaxlstAddressRecord())
                    {
                        _validationErrors.Add("Invalid Place of Birth Details");
                        // The errors are read through the backing field. It holds the same object
                        // that BirthPlace returns.
                        _validationErrors.AddRange(_birthPlace.GetValidationErrorsList());
                        isValid = false;
                    }
                }
                else
                {
                    _validationErrors.Add("Missing Place of Birth Details");
                    isValid = false;
                }
            }

            if (paxlstRequest.MasterCrewMemberSecurityRule != null && paxlstRequest.MasterCrewMemberSecurityRule.IsTravelDocumentRequired.IsTrueNullableBool())
            {
                // A missing or empty list gives a single "Missing" message. Otherwise each
                // document is validated separately and contributes its own errors.
                if (TravelDocuments != null && TravelDocuments.Count > 0)
                {
                    foreach (TravelDocument travelDoc in TravelDocuments)
                    {
                        // Master crew documents are validated with false, while flight crew
                        // documents in IsValidFlightCrewMember pass true.
                        if (!travelDoc.IsValidPaxlstTravelDocRecord(false))
                        {
                            _validationErrors.AddRange(travelDoc.GetValidationErrorsList());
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


            return isValid;
        }

        /// <summary>
        /// Validate the given crew members membership in the given request.
        /// Validation errors are stored as list of string which can be retrieve by ValidationErrorsList
        /// </summary>
        /// <param name="paxlstRequest"></param>
        /// <returns></returns>
        public bool IsValidFlightCrewMember(PaxlstRequest paxlstRequest)
        {
            // Unlike the master check, this one reads CrewMemberSecurityRule. For each field it
            // picks the Batch flag when the request is pre-vetted and the CheckIn flag otherwise.
            bool isValid = true;
            _validationErrors.Clear();

            // The crew type is checked with no rule guard, so an empty Type always fails the
            // flight crew validation.
            if (!Regex.IsMatch(Type, REGEX_Type))
            {
                _validationErrors.Add("Invalid Crew Type format");
                isValid = false;
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                // A pre-vet request with IsBatchStatusOnBoardRequired true enforces the status,
                // even if the CheckIn flag is false. The reverse holds for a check-in request.
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchStatusOnBoardRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInStatusOnBoardRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(StatusOnBoard, REGEX_StatusOnBoard))
                    {
                        _validationErrors.Add("Invalid Status On-Board format");
                        isValid = false;
                    }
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

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                // The date of birth must parse as a past date only when the flag selected by
                // IsPreVet is true.
                if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchDobRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInDobRequired.IsTrueNullableBool())
                {
                    if (!DOB.ParseDate(DateTimeline.date_past).HasValue)
                    {
                        _validationErrors.Add("Invalid Date of Birth format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchGenderRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInGenderRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Gender, REGEX_Gender))
                    {
                        _validationErrors.Add("Invalid Gender");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchNationalityRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInNationalityRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Nationality, REGEX_Country))
                    {
                        _validationErrors.Add("Invalid Country of Nationality format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchResidenceRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInResidenceRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Residence, REGEX_Country))
                    {
                        _validationErrors.Add("Invalid Country of Residence format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                // Origin and destination are both controlled by the same routing flag, so they are
                // always required together.
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchRoutingRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInRoutingRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Origin, REGEX_Airport))
                    {
                        _validationErrors.Add("Invalid Origin Airport IATA Code format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchRoutingRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInRoutingRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Destination, REGEX_Airport))
                    {
                        _validationErrors.Add("Invalid Destination Airport IATA Code format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                // In the pre-vet case the clearance flag goes through ToNullSafeBool rather than
                // IsTrueNullableBool. The check-in case matches the other fields.
                if ((paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchClearanceRequired.ToNullSafeBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInClearanceRequired.IsTrueNullableBool()))
                {
                    if (!Regex.IsMatch(Clearance, REGEX_Airport))
                    {
                        _validationErrors.Add("Invalid Clearance Airport IATA Code format");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchHomeAddressRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInHomeAddressRequired.IsTrueNullableBool())
                {
                    if (ResidenceAddress != null)
                    {
                        ResidenceAddress.Type = Address.AddressType.Residence;
                        if (!ResidenceAddress.IsValidPaxlstAddressRecord())
                        {
                            _validationErrors.Add("Invalid Home Address Details");
                            _validationErrors.AddRange(ResidenceAddress.GetValidationErrorsList());
                            isValid = false;
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Home Address Details");
                        isValid = false;
                    }
                }
            }

            //Validation for destination address
            if (paxlstRequest.Routing == FlightRouting.International)
            {
                if (paxlstRequest.CrewMemberSecurityRule != null)
                {
                    if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchDestinationAddressRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInDestinationAddressRequired.IsTrueNullableBool())
                    {
                        // Crew of type DDT never need a destination address, whatever the rule
                        // says.
                        if (!Type.Equals("DDT"))
                        {
                            // The two inner blocks repeat the IsPreVet test with opposite signs,
                            // so exactly one of them can run for a given request.
                            if (paxlstRequest.IsPreVet && paxlstRequest.CrewMemberSecurityRule != null && paxlstRequest.CrewMemberSecurityRule.IsBatchDestinationAddressRequired.IsTrueNullableBool())
                            {
                                // When the condition is All, every crew member is checked.
                                // Otherwise only crew who are not nationals or permanent residents
                                // of the request's country are checked. For example, with
                                // CountryEntity "USA" and Nationality "usa", the member counts as
                                // a national and is skipped.
                                if (paxlstRequest.CrewMemberSecurityRule.BatchDestinationAddressCondition == DestinationAddressRequirementType.All || !IsNationalOrPermanentResident(paxlstRequest.CountryEntity))
                                {
                                    // ValidateDestinationAddress writes its own messages into the
                                    // shared error list, so only the result flag needs updating
                                    // here.
                                    if (!ValidateDestinationAddress())
                                    {
                                        isValid = false;
                                    }
                                }
                            }

                            if (!paxlstRequest.IsPreVet && paxlstRequest.CrewMemberSecurityRule != null && paxlstRequest.CrewMemberSecurityRule.IsCheckInDestinationAddressRequired.IsTrueNullableBool())
                            {
                                if (paxlstRequest.CrewMemberSecurityRule.CheckInDestinationAddressCondition == DestinationAddressRequirementType.All || !IsNationalOrPermanentResident(paxlstRequest.CountryEntity))
                                {
                                    if (!ValidateDestinationAddress())
                                    {
                                        isValid = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchBirthPlaceRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInBirthPlaceRequired.IsTrueNullableBool())
                {
                    if (BirthPlace != null)
                    {
                        BirthPlace.Type = Address.AddressType.Place;
                        if (!BirthPlace.IsValidPaxlstAddressRecord())
                        {
                            _validationErrors.Add("Invalid Place of Birth Details");
                            _validationErrors.AddRange(BirthPlace.GetValidationErrorsList());
                            isValid = false;
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Place of Birth Details");
                        isValid = false;
                    }
                }
            }

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchTravelDocumentRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInTravelDocumentRequired.IsTrueNullableBool())
                {
                    if (TravelDocuments != null && TravelDocuments.Count > 0)
                    {
                        foreach (TravelDocument travelDoc in TravelDocuments)
                        {
                            // True is passed here, while the master crew path passes false, so the
                            // same document class can apply different checks to flight crew.
                            if (!travelDoc.IsValidPaxlstTravelDocRecord(true))
                            {
                                _validationErrors.AddRange(travelDoc.GetValidationErrorsList());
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

            if (paxlstRequest.CrewMemberSecurityRule != null)
            {
                if (paxlstRequest.IsPreVet ? paxlstRequest.CrewMemberSecurityRule.IsBatchContactDetailsRequired.IsTrueNullableBool() : paxlstRequest.CrewMemberSecurityRule.IsCheckInContactDetailsRequired.IsTrueNullableBool())
                {
                    // A contact object that HasContactDetails reports as empty is treated as
                    // missing rather than invalid, and IsValid is not called for it.
                    if (ContactDetails != null && ContactDetails.HasContactDetails())
                    {
                        if (!ContactDetails.IsValid())
                        {
                            _validationErrors.Add("Invalid Contact Details Details");
                            _validationErrors.AddRange(ContactDetails.GetValidationErrorsList());
                            isValid = false;
                        }
                    }
                    else
                    {
                        _validationErrors.Add("Missing Contact Details");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Sets the address type to Residence and then validates it. It adds a heading message
        /// followed by the address's own errors, or a "Missing" message when the address is null.
        /// It returns false in either failure case.
        /// </summary>
        private bool ValidateDestinationAddress()
        {
            bool isValid = true;
            if (DestinationAddress != null)
            {
                DestinationAddress.Type = Address.AddressType.Residence;
                if (!DestinationAddress.IsValidPaxlstAddressRecord())
                {
                    _validationErrors.Add("Invalid Destination Address Details");
                    _validationErrors.AddRange(_destinationAddress.GetValidationErrorsList());
                    isValid = false;
                }
            }
            else
            {
                _validationErrors.Add("Missing Destination Address Details");
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Returns true when the nationality equals the manifest country code, ignoring case. For a
        /// USA manifest it also returns true when any travel document has DocType "A" or "C".
        /// </summary>
        private bool IsNationalOrPermanentResident(string apisCountry)
        {
            var isNational = false;

            //If the passenger's nationality matches the country of APIS country, then it's a national
            if (Nationality.Equals(apisCountry, StringComparison.OrdinalIgnoreCase))
            {
                isNational = true;
            }

            //Check on PERMANENT RESIDENT US Visa or US BORDER CROSSING CARD. in Travel document type
            if (!isNational && apisCountry.Equals("USA", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var travelDoc in _travelDocuments)
                {
                    // DocType is compared with ordinal, case-sensitive Equals, so "a" or "c" do
                    // not count.
                    if (travelDoc.DocType.Equals("A") || travelDoc.DocType.Equals("C"))
                    {
                        isNational = true;
                    }
                }
            }

            return isNational;
        }

        #region Property Getters/Setters
        /// <summary>
        /// REQUIRED FIELD FOR CHECK-IN
        /// FM is Flying Crew Member
        /// DDT is non-flying Cabin Crew 
        /// </summary>
        [XmlElement(ElementName = "Type")]
        public string Type
        {
            get { return _type; }
            // Every string setter trims its input. A null value throws NullReferenceException
            // instead of being stored, which keeps the fields non-null for the regex checks.
            set { _type = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD FOR CHECK-IN
        /// CR1 - Checked-in for Duty
        /// CR2 - Checked-in Not on Duty
        /// CR3 - Crew - Boarded
        /// CR4 - Crew - Deboarded at Transfer Point
        /// CR5 - Checked-In Offline*
        /// CR6 - Boarded Offline*
        /// CR7 - Checked-In/Boarded at Kiosk*
        /// </summary>
        [XmlElement(ElementName = "StatusOnBoard")]
        public string StatusOnBoard
        {
            get { return _statusOnBoard; }
            // The value is trimmed but not upper-cased, so "cr1" still fails the status pattern
            // unless cleaning changes it first.
            set { _statusOnBoard = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD 2-25 CHAR REQD
        /// ONLY HYPHEN(-), SINGLE SPACE(ASCII 32) & APOSTROPHE(') ALLOWED
        /// LETTERS ONLY, WITH YET THE EXCEPTION OF THE ABOVE ONLY
        /// </summary>
        [XmlElement(ElementName = "LastName")]
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD 1-25 CHAR REQD
        /// ONLY HYPHEN(-), SINGLE SPACE(ASCII 32) & APOSTROPHE(') ALLOWED
        /// LETTERS ONLY, WITH YET THE EXCEPTION OF THE ABOVE ONLY
        /// </summary>
        [XmlElement(ElementName = "FirstName")]
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value.Trim(); }
        }

        /// <summary>
        /// OPTIONAL FIELD 0-25 CHAR REQD
        /// ONLY HYPHEN(-), SINGLE SPACE(ASCII 32) & APOSTROPHE(') ALLOWED
        /// LETTERS ONLY, WITH YET THE EXCEPTION OF THE ABOVE ONLY
        /// </summary>
        [XmlElement(ElementName = "MiddleName")]
        public string MiddleName
        {
            get { return _middleName; }
            set { _middleName = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD FOR CHECK-IN, DOB DDMMMYY FORMAT OCC ONLY ONCE
        /// </summary>
        [XmlElement(ElementName = "DOB")]
        public string DOB
        {
            get { return _dob; }
            // Only trimmed here. The format check happens later through ParseDate with a past-date
            // timeline.
            set { _dob = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD FOR CHECK-IN
        /// M MALE<br />
        /// F FEMALE<br />
        /// U GENDER UNSPECIFIED<br />
        /// </summary>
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
            // Unlike the string properties, the object-valued properties accept null. The
            // validators turn a null address, contact or document list into a "Missing" error.
            set { _contactDetails = value; }
        }

        [XmlElement(ElementName = "ResidenceAddress")]
        public Address ResidenceAddress
        {
            get { return _residenceAddress; }
            set { _residenceAddress = value; }
        }

        [XmlElement(ElementName = "DestinationAddress")]
        public Address DestinationAddress
        {
            get { return _destinationAddress; }
            set { _destinationAddress = value; }
        }

        [XmlElement(ElementName = "BirthPlace")]
        public Address BirthPlace
        {
            get { return _birthPlace; }
            set { _birthPlace = value; }
        }

        /// <summary>
        /// OPTIONAL FIELD OCC FOR MOST COUNTRIES
        /// REQUIRED FIELD FOR BRAZIL ('BRA') AS PER RESOLUTION 465/2012
        /// TRI-DIGIT IATA CODE
        /// </summary>
        [XmlElement(ElementName = "Nationality")]
        public string Nationality
        {
            get { return _nationality; }
            set { _nationality = value.Trim(); }
        }

        /// <summary>
        /// REQUIRED FIELD FOR CHECK-IN, TRI-DIGIT IATA CODE OR D
        /// </summary>
        [XmlElement(ElementName = "Residence")]
        public string Residence
        {
            get { return _residence; }
            // Validated with the same pattern as Nationality, so either the single letter D or a
            // three-letter code passes.
            set { _residence = value.Trim(); }
        }

        [XmlElement(ElementName = "Origin")]
        public string Origin
        {
            get { return _origin; }
            set { _origin = value.Trim(); }
        }

        [XmlElement(ElementName = "Destination")]
        public string Destination
        {
            get { return _destination; }
            set { _destination = value.Trim(); }
        }

        [XmlElement(ElementName = "Clearance")]
        public string Clearance
        {
            get { return _clearance; }
            set { _clearance = value.Trim(); }
        }


        [XmlArray("TravelDocs")]
        [XmlArrayItem("TravelDoc")]
        public List<TravelDocument> TravelDocuments
        {
            get { return _travelDocuments; }
            // Replacing the list also changes which documents IsNationalOrPermanentResident
            // inspects, because it reads the same backing field.
            set { _travelDocuments = value; }
        }
        #endregion // Property Getters/Setters

        /// <summary>
        /// With includeReference true, it builds a new list and prefixes each message with the last
        /// name. For example, "Invalid Gender" becomes "[CREW:SMITH] Invalid Gender".
        /// </summary>
        public List<string> ValidationErrorsList(bool includeReference = true)
        {
            List<string> list = new List<string>();

            if (includeReference)
            {
                foreach (var item in _validationErrors)
                {
                    list.Add(string.Format("[CREW:{0}] {1}", LastName, item));
                }
            }
            else
            {
                // Without the prefix it returns the internal list itself rather than a copy.
                // Changes made by the caller alter this object's errors, and the next validation
                // call clears the list the caller holds.
                list = _validationErrors;
            }
            return list;
        }

        /// <summary>
        /// Joins the errors one per line, with the same optional last-name prefix as
        /// ValidationErrorsList.
        /// </summary>
        public string ValidationErrorsText(bool includeReference = true)
        {
            var sb = new StringBuilder();
            foreach (var item in _validationErrors)
            {
                if (includeReference)
                {
                    sb.AppendLine(string.Format("[CREW:{0}] {1}", LastName, item));
                }
                else
                {
                    sb.AppendLine(item);
                }

            }
            // The final Trim drops the trailing line break added by AppendLine. With no errors the
            // result is an empty string.
            return sb.ToString().Trim();
        }

    }
}
