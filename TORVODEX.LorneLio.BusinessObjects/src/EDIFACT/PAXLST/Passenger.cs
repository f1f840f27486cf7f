/*
 * Holds one passenger of a PAXLST manifest as an XML-serializable object and checks it against
 * format rules. Every string property trims on assignment, and the constructor gives every field a
 * non-null default so the regex checks do not meet null. CleanPaxlstPassengerRecord normalizes
 * fields through StringExtension.CleanString and passes the same request on to the addresses and
 * travel documents. IsValidPaxlstPassengerRecord applies fixed format checks plus checks switched
 * on by the request's security rule. IsValidManifestPassengerRecord is more lenient and blanks
 * several bad optional values instead of reporting them. Both validators fill the shared
 * _validationErrors list, which the two Get methods then read.
 */
using System;
using System.Text;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORVODEX.Shared.Extensions;
using LorneLioEnums = TORVODEX.LorneLio.Enums;
using SharedEnums = TORVODEX.Shared.Enums;
using Frmt = TORVODEX.Shared.Helpers.Formatting;
namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
	/// <summary>
	/// Property names map to XML elements of the same name, and the two lists serialize as
	/// TravelDocs/TravelDoc and Baggage/Bag.
	/// </summary>
	public class Passenger
	{
		#region Regular Expressions

		/// <summary>
		/// Four digits, then a month whose first digit is 0 or 1, then a day whose first digit is 0
		/// to 3, with both dashes optional. Both the dashed and undashed forms pass, and because
		/// only the first digit is bounded a month such as 19 also passes.
		/// </summary>
		private const string REGEX_Date = @"^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
		/// <summary>
		/// The anchors require the whole value to be one of the four codes, so "FLX" or "fl" fails.
		/// </summary>
		private const string REGEX_Type = @"^(FL|DDU|COT|ZZZ)$";
		/// <summary>
		/// Up to 25 letters, digits or dashes, and zero length also matches, so an empty UID passes
		/// this pattern on its own.
		/// </summary>
		private const string REGEX_UID = @"^([a-zA-Z0-9\-]{0,25})$";
		/// <summary>
		/// Up to 6 letters or digits, and empty passes, so a required PNR needs the separate
		/// emptiness test in IsValidPaxlstPassengerRecord.
		/// </summary>
		private const string REGEX_PNR = @"^([a-zA-Z0-9]{0,6})$";
		private const string REGEX_RedressNo = @"^([a-zA-Z0-9]{0,13})$";
		private const string REGEX_TravelerNo = @"^([a-zA-Z0-9]{0,25})$";
		/// <summary>
		/// Runs of letters joined by a single apostrophe, dash or space: "O'NEIL" and "ANNE MARIE"
		/// pass, while "O''NEIL", "-SMITH" and an empty string fail.
		/// </summary>
		private const string REGEX_LastName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
		private const string REGEX_FirstName = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
		/// <summary>
		/// Same shape as the first and last name patterns but wrapped as optional, so an empty
		/// middle name passes.
		/// </summary>
		private const string REGEX_MiddleName = @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$";
		private const string REGEX_Gender = @"^(M|F|U|X)$";
		/// <summary>
		/// One to three digits, so 0 to 999 with no sign or decimal point.
		/// </summary>
		private const string REGEX_Weight = @"^\d{1,3}$";
		/// <summary>
		/// Row 1 to 59 followed by a seat letter A to L in either case: "12C" and "5a" pass, "60A"
		/// and "0A" fail.
		/// </summary>
		private const string REGEX_Seat = @"^[1-5][0-9]?[a-lA-L]$";
		/// <summary>
		/// Either the literal "D" or any three letters; the pattern does not check against a list
		/// of countries.
		/// </summary>
		private const string REGEX_Country = @"^(D|[a-zA-Z]{3})$";
		/// <summary>
		/// Exactly three letters or digits.
		/// </summary>
		private const string REGEX_Airport = @"^([a-zA-Z0-9]{3})$";

		#endregion

		#region Instance Variables

		private string _verified;
		private string _type;
		private string _uid;
		private string _pnr;
		private string _travelCategory;
		private string _ofacCode;
		private string _redressNo;
		private string _travelerNo;
		private string _lastName;
		private string _firstName;
		private string _middleName;
		private string _dob;
		private string _gender;
		private Contact _contactDetails;
		private Address _residenceAddress;
		private Address _destinationAddress;
		private string _nationality;
		private string _residence;
		private string _origin;
		private string _destination;
		private string _clearance;
		private List<TravelDocument> _travelDocuments;
		private string _fareClass;
		private string _seat;
		/// <summary>
		/// Held apart from _baggage; nothing in this class keeps the count equal to the list size.
		/// </summary>
		private int _checkedBagsCount;
		private List<Bag> _baggage;
		private string _weight;
		private string _returnFlightNo;
		private string _returnFlightDate;
		/// <summary>
		/// Shared by both validators and both Get methods. Each validator clears it first, so it
		/// holds only the messages of the most recent run.
		/// </summary>
		private List<string> _validationErrors = new List<string>();

		#endregion

		#region Constructor

		/// <summary>
		/// Default parameterless constructor
		/// </summary>
		public Passenger()
		{
			// The non-null defaults matter because Regex.IsMatch throws on null input, and the
			// validators test Type, UID, PNR and the names without checking for null.
			_verified = string.Empty;
			_type = string.Empty;
			_uid = string.Empty;
			_pnr = string.Empty;
			_travelCategory = string.Empty;
			_ofacCode = string.Empty;
			_redressNo = string.Empty;
			_travelerNo = string.Empty;
			_lastName = string.Empty;
			_firstName = string.Empty;
			_middleName = string.Empty;
			_dob = string.Empty;
			_gender = string.Empty;
			_contactDetails = new Contact();
			_residenceAddress = new Address(Address.AddressType.Residence);
			_destinationAddress = new Address(Address.AddressType.Residence);
			_nationality = string.Empty;
			_residence = string.Empty;
			_origin = string.Empty;
			_destination = string.Empty;
			_clearance = string.Empty;
			_travelDocuments = new List<TravelDocument>();
			_fareClass = string.Empty;
			_seat = string.Empty;
			_checkedBagsCount = 0;
			_baggage = new List<Bag>();
			_weight = string.Empty;
			_returnFlightNo = string.Empty;
			_returnFlightDate = string.Empty;
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Rewrites each listed field through CleanString with the element type chosen for that
		/// field, then asks both addresses and every travel document to clean themselves. The
		/// values are assigned through the properties, so they are trimmed as well. Verified, Type,
		/// DOB, Gender, FareClass, Weight, the return-flight fields and ContactDetails are left as
		/// they are.
		/// </summary>
		public void CleanPaxlstPassengerRecord()
		{
			this.UID = StringExtension.CleanString(this.UID, SharedEnums.DataElementType.AlphaNumeric);
			this.PNR = StringExtension.CleanString(this.PNR, SharedEnums.DataElementType.AlphaNumeric);
			this.TravelCategory = StringExtension.CleanString(this.TravelCategory, SharedEnums.DataElementType.AlphaNumeric);
			this.OfacCode = StringExtension.CleanString(this.OfacCode, SharedEnums.DataElementType.AlphaNumeric);
			this.RedressNo = StringExtension.CleanString(this.RedressNo, SharedEnums.DataElementType.AlphaNumeric);
			this.TravelerNo = StringExtension.CleanString(this.TravelerNo, SharedEnums.DataElementType.AlphaNumeric);
			this.LastName = StringExtension.CleanString(this.LastName, SharedEnums.DataElementType.Alpha);
			this.FirstName = StringExtension.CleanString(this.FirstName, SharedEnums.DataElementType.Alpha);
			this.MiddleName = StringExtension.CleanString(this.MiddleName, SharedEnums.DataElementType.Alpha);
			this.Seat = StringExtension.CleanString(this.Seat, SharedEnums.DataElementType.AlphaNumeric);
			this.Nationality = StringExtension.CleanString(this.Nationality, SharedEnums.DataElementType.Text);
			this.Residence = StringExtension.CleanString(this.Residence, SharedEnums.DataElementType.Text);
			this.Origin = StringExtension.CleanString(this.Origin, SharedEnums.DataElementType.CURRENCY);
			this.Destination = StringExtension.CleanString(this.Destination, SharedEnums.DataElementType.CURRENCY);
			this.Clearance = StringExtension.CleanString(this.Clearance, SharedEnums.DataElementType.CURRENCY);

			this.ResidenceAddress.CleanPaxlstAddressRecord();
			this.DestinationAddress.CleanPaxlstAddressRecord();
			foreach (TravelDocument travelDoc in this.TravelDocuments)
			{
				travelDoc.CleanPaxlstTravelDocRecord();
			}
		}

		/// <summary>
		/// Returns true only when no check fails. Each failing check adds a message and processing
		/// continues, so a single call collects all problems. Checks on Type, UID, PNR format,
		/// redress and traveler numbers and names always run. The rest run only when the request
		/// has a PassengerSecurityRule and the matching flag is true; IsPreVet selects the Batch
		/// flag, otherwise the CheckIn flag is used.
		/// </summary>
		public bool IsValidPaxlstPassengerRecord(PaxlstRequest paxlstRequest)
		{
			bool isValid = true;
			_validationErrors.Clear();

			if (!Regex.IsMatch(this.Type, REGEX_Type))
			{
				_validationErrors.Add("Invalid Passenger Type format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.UID, REGEX_UID))
			{
				_validationErrors.Add("Invalid Unique Identifier format");
				isValid = false;
			}

			// When the PNR is required and empty, only the missing message is added, because the
			// format pattern below accepts empty. A seven-character PNR gets only the format
			// message.
			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchPnrRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInPnrRequired.IsTrueNullableBool()))
			{
				if (string.IsNullOrEmpty(this.PNR))
				{
					_validationErrors.Add("Missing Record Locator / PNR");
					isValid = false;
				}
			}
			if (!Regex.IsMatch(this.PNR, REGEX_PNR))
			{
				_validationErrors.Add("Invalid Record Locator / PNR format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.RedressNo, REGEX_RedressNo))
			{
				_validationErrors.Add("Invalid Redress No format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.TravelerNo, REGEX_TravelerNo))
			{
				_validationErrors.Add("Invalid Known Traveler No format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.LastName, REGEX_LastName))
			{
				_validationErrors.Add("Invalid Last Name format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.FirstName, REGEX_FirstName))
			{
				_validationErrors.Add("Invalid First Name format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.MiddleName, REGEX_MiddleName))
			{
				_validationErrors.Add("Invalid Middle Name format");
				isValid = false;
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchDobRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInDobRequired.IsTrueNullableBool()))
			{
				// When the DOB is required, Frmt.ParseDate with the date_past and dob options must
				// return a value; a null result is reported as a format error.
				if (!Frmt.ParseDate(this.DOB, SharedEnums.DateTimeline.date_past, SharedEnums.DateType.dob).HasValue)
				{
					_validationErrors.Add("Invalid Date of Birth format");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchGenderRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInGenderRequired.IsTrueNullableBool()))
			{
				// When gender is required, an empty value fails as well, because the pattern has
				// no empty branch and accepts only upper-case M, F, U or X.
				if (!Regex.IsMatch(this.Gender, REGEX_Gender))
				{
					_validationErrors.Add("Invalid Gender");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchNationalityRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInNationalityRequired.IsTrueNullableBool()))
			{
				// Nationality and residence share the country pattern, so either a three-letter
				// code or "D" passes.
				if (!Regex.IsMatch(this.Nationality, REGEX_Country))
				{
					_validationErrors.Add("Invalid Country of Nationality format");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchResidenceRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInResidenceRequired.IsTrueNullableBool()))
			{
				if (!Regex.IsMatch(this.Residence, REGEX_Country))
				{
					_validationErrors.Add("Invalid Country of Residence format");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchRoutingRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInRoutingRequired.IsTrueNullableBool()))
			{
				// Origin and destination are both governed by the same Routing flag, so turning
				// routing on checks both airports.
				if (!Regex.IsMatch(this.Origin, REGEX_Airport))
				{
					_validationErrors.Add("Invalid Origin Airport IATA Code format");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchRoutingRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInRoutingRequired.IsTrueNullableBool()))
			{
				if (!Regex.IsMatch(this.Destination, REGEX_Airport))
				{
					_validationErrors.Add("Invalid Destination Airport IATA Code format");
					isValid = false;
				}
			}

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchClearanceRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInClearanceRequired.IsTrueNullableBool()))
			{
				// Clearance has its own flag but reuses the airport pattern.
				if (!Regex.IsMatch(this.Clearance, REGEX_Airport))
				{
					_validationErrors.Add("Invalid Clearance Airport IATA Code format");
					isValid = false;
				}
			}

			// The destination address is considered only for Routing TWO, with a rule present and
			// the destination-address flag on for the active mode. Passengers of Type DDU are
			// exempt.
			if (paxlstRequest.Routing == LorneLioEnums.FlightRouting.TWO && paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchDestinationAddressRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInDestinationAddressRequired.IsTrueNullableBool()))
			{
				if (!this.Type.Equals("DDU"))
				{
					// The inner tests repeat the flag for the active mode, so only the block for
					// that mode runs. The address is validated when the condition is OnlyForford,
					// or otherwise when the passenger is not a national or permanent resident of
					// paxlstRequest.CountryEntity.
					if (paxlstRequest.IsPreVet && paxlstRequest.PassengerSecurityRule.IsBatchDestinationAddressRequired.IsTrueNullableBool())
					{
						if (paxlstRequest.PassengerSecurityRule.BatchDestinationAddressCondition == LorneLioEnums.DestinationAddressRequirementType.OnlyForford || !IsNationalOrPermanentResident(paxlstRequest.CountryEntity))
						{
							// ValidateDestinationAddress adds its own messages, so only the result
							// flag is set here.
							if (!ValidateDestinationAddress())
							{
								isValid = false;
							}
						}
					}

					if (!paxlstRequest.IsPreVet && paxlstRequest.PassengerSecurityRule.IsCheckInDestinationAddressRequired.IsTrueNullableBool())
					{
						if (paxlstRequest.PassengerSecurityRule.CheckInDestinationAddressCondition == LorneLioEnums.DestinationAddressRequirementType.OnlyForford || !IsNationalOrPermanentResident(paxlstRequest.CountryEntity))
						{
							if (!ValidateDestinationAddress())
							{
								isValid = false;
							}
						}
					}
				}
			}

			// When travel documents are required, each document is validated with true passed in,
			// and any failures append that document's messages to this passenger's list. A null or
			// empty list yields a single missing message instead.
			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchTravelDocumentRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInTravelDocumentRequired.IsTrueNullableBool()))
			{
				if (paxlstRequest.PaxlstType != LorneLioEnums.PaxlstType.COVID_Passenges_Cougar && this.TravelDocuments != null && this.TravelDocuments.Count > 0)
				{
					foreach (TravelDocument travelDoc in this.TravelDocuments)
					{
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

			if (paxlstRequest.PassengerSecurityRule != null && (paxlstRequest.IsPreVet ? paxlstRequest.PassengerSecurityRule.IsBatchContactDetailsRequired.IsTrueNullableBool() : paxlstRequest.PassengerSecurityRule.IsCheckInContactDetailsRequired.IsTrueNullableBool()))
			{
				// A contact object that exists but reports no details counts as missing. One with
				// details that fails IsValid adds a header message followed by the contact's own
				// messages.
				if (this.ContactDetails != null && this.ContactDetails.HasContactDetails())
				{
					if (!this.ContactDetails.IsValid())
					{
						_validationErrors.Add("Invalid Contact Details Details");
						_validationErrors.AddRange(this.ContactDetails.GetValidationErrorsList());
						isValid = false;
					}
				}
				else
				{
					_validationErrors.Add("Missing Contact Details");
					isValid = false;
				}
			}

			return isValid;
		}

		/// <summary>
		/// Adds its messages to the shared list and returns false on failure. The address Type is
		/// set to Residence before the check, so validation runs with that type whatever value was
		/// deserialized. A null address is reported as missing.
		/// </summary>
		private bool ValidateDestinationAddress()
		{
			var isValid = true;
			if (this.DestinationAddress != null)
			{
				this.DestinationAddress.Type = Address.AddressType.Residence;
				if (!this.DestinationAddress.IsValidPaxlstAddressRecord())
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
		/// A lighter check for manifest records: the UID must be present and well formed, and the
		/// names must match their patterns. Invalid PNR, DOB, Gender, Origin and Destination values
		/// are replaced by empty strings through the backing fields rather than reported, so the
		/// call changes the record as well as judging it. Empty optional values are left untouched,
		/// and travel documents are checked with their manifest rule.
		/// </summary>
		public bool IsValidManifestPassengerRecord()
		{
			bool isValid = true;
			_validationErrors.Clear();

			// Unlike the PAXLST check, the UID must be non-empty here, because the UID pattern on
			// its own accepts an empty string.
			if (string.IsNullOrEmpty(this.UID))
			{
				_validationErrors.Add("Missing Passenger Unique Identifier");
				isValid = false;
			}
			else if (!Regex.IsMatch(this.UID, REGEX_UID))
			{
				_validationErrors.Add("Invalid Unique Identifier format");
				isValid = false;
			}

			// A PNR that fails the pattern, for example a seven-character value, is blanked
			// instead of producing an error, and isValid is unchanged.
			if (!Regex.IsMatch(this.PNR, REGEX_PNR))
			{
				_pnr = string.Empty;
			}

			if (!Regex.IsMatch(this.LastName, REGEX_LastName))
			{
				_validationErrors.Add("Invalid Last Name format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.FirstName, REGEX_FirstName))
			{
				_validationErrors.Add("Invalid First Name format");
				isValid = false;
			}

			if (!Regex.IsMatch(this.MiddleName, REGEX_MiddleName))
			{
				_validationErrors.Add("Invalid Middle Name format");
				isValid = false;
			}

			// An empty DOB is skipped. A non-empty DOB that ParseDate cannot turn into a past
			// birth date is blanked.
			if (!string.IsNullOrEmpty(this.DOB))
			{
				if (!Frmt.ParseDate(this.DOB, SharedEnums.DateTimeline.date_past, SharedEnums.DateType.dob).HasValue)
				{
					_dob = string.Empty;
				}
			}

			if (!string.IsNullOrEmpty(this.Gender))
			{
				if (!Regex.IsMatch(this.Gender, REGEX_Gender))
				{
					_gender = string.Empty;
				}
			}

			if (!string.IsNullOrEmpty(this.Origin))
			{
				if (!Regex.IsMatch(this.Origin, REGEX_Airport))
				{
					_origin = string.Empty;
				}
			}

			if (!string.IsNullOrEmpty(this.Destination))
			{
				if (!Regex.IsMatch(this.Destination, REGEX_Airport))
				{
					_destination = string.Empty;
				}
			}

			if (this.TravelDocuments != null)
			{
				// The counter starts at 1, so the first failing document reads "INVALID TRAVEL
				// DOCUMENT 1 DETAILS". It advances for every document, valid or not, so the number
				// always matches the document's position in the list.
				byte travelDocCtr = 1;
				foreach (TravelDocument travelDoc in this.TravelDocuments)
				{
					if (!travelDoc.IsValidManifestTravelDocRecord())
					{
						_validationErrors.Add(string.Format("INVALID TRAVEL DOCUMENT {0} DETAILS", travelDocCtr));
						_validationErrors.AddRange(travelDoc.GetValidationErrorsList());
						isValid = false;
					}
					travelDocCtr++;
				}
			}

			return isValid;
		}

		/// <summary>
		/// True when the passenger's nationality equals apisCountry, ignoring case. For USA only, a
		/// travel document with DocType exactly "A" or "C" also makes it true. Example: nationality
		/// CAN, apisCountry "usa" and one document of type C gives true, but with only a type P
		/// document it gives false. The DocType comparison is case-sensitive, so "a" does not
		/// count.
		/// </summary>
		private bool IsNationalOrPermanentResident(string apisCountry)
		{
			bool result = false;

			if (this._nationality.Equals(apisCountry, StringComparison.OrdinalIgnoreCase))
			{
				result = true;
			}

			// For USA, holders of document type A or C also count
			if (!result && apisCountry.Equals("USA", StringComparison.OrdinalIgnoreCase))
			{
				foreach (TravelDocument travelDoc in _travelDocuments)
				{
					if (travelDoc.DocType.Equals("A") || travelDoc.DocType.Equals("C"))
					{
						result = true;
					}
				}
			}

			return result;
		}

		#endregion

		#region Processing Controls

		/// <summary>
		/// A flag denoting whether or not this passenger has been verified.
		/// </summary>
		[XmlElement(ElementName = "Verified")]
		public string Verified
		{
			get { return _verified; }
			// Trims on assignment, and assigning null throws a NullReferenceException; the same
			// holds for every trimming setter in this class.
			set { _verified = value.Trim(); }
		}
		#endregion

		#region APIS Related Data Elements

		/// <summary>
		/// Required.  Valid values: FL, DDU, COT, ZZZ.
		/// </summary>
		[XmlElement(ElementName = "Type")]
		public string Type
		{
			get { return _type; }
			// The value is stored trimmed, so input with surrounding spaces can still match
			// REGEX_Type.
			set { _type = value.Trim(); }
		}

		/// <summary>
		/// Required, up to 25 characters alphanumeric and dash.  Unique identifier of the passenger record.
		/// </summary>
		[XmlElement(ElementName = "UID")]
		public string UID
		{
			get { return _uid; }
			set { _uid = value.Trim(); }
		}

		/// <summary>
		/// Up to 6 chars alphanumeric.  Record locator / booking reference of the passenger.
		/// </summary>
		[XmlElement(ElementName = "PNR")]
		public string PNR
		{
			get { return _pnr; }
			set { _pnr = value.Trim(); }
		}

		/// <summary>
		/// Travel category of the passenger.
		/// </summary>	
		[XmlElement(ElementName = "TravelCategory")]
		public string TravelCategory
		{
			get { return _travelCategory; }
			set { _travelCategory = value.Trim(); }
		}	

		/// <summary>
		/// OFAC code of the passenger.
		/// </summary>
		[XmlElement(ElementName = "OfacCode")]
		public string OfacCode
		{
			get { return _ofacCode; }
			set { _ofacCode = value.Trim(); }
		}

		/// <summary>
		/// Optional, 0-13 chars alphanumeric.  Redress number.
		/// </summary>
		[XmlElement(ElementName = "RedressNo")]
		public string RedressNo
		{
			get { return _redressNo; }
			set { _redressNo = value.Trim(); }
		}

		/// <summary>
		/// Optional, 0-25 chars alphanumeric.  Known traveler number.
		/// </summary>
		[XmlElement(ElementName = "TravelerNo")]
		public string TravelerNo
		{
			get { return _travelerNo; }
			set { _travelerNo = value.Trim(); }
		}

		/// <summary>
		/// Required, alphabetic with apostrophe, dash or space between letters.
		/// </summary>
		[XmlElement(ElementName = "LastName")]
		public string LastName
		{
			get { return _lastName; }
			set { _lastName = value.Trim(); }
		}

		/// <summary>
		/// Required, alphabetic with apostrophe, dash or space between letters.
		/// </summary>
		[XmlElement(ElementName = "FirstName")]
		public string FirstName
		{
			get { return _firstName; }
			set { _firstName = value.Trim(); }
		}

		/// <summary>
		/// Optional, alphabetic with apostrophe, dash or space between letters.
		/// </summary>
		[XmlElement(ElementName = "MiddleName")]
		public string MiddleName
		{
			get { return _middleName; }
			set { _middleName = value.Trim(); }
		}

		/// <summary>
		/// Date of birth of the passenger.
		/// </summary>
		[XmlElement(ElementName = "DOB")]
		public string DOB
		{
			get { return _dob; }
			set { _dob = value.Trim(); }
		}

		/// <summary>
		/// "M" for Male, "F" for Female, "U" for Unknown, or "X" for other
		/// </summary>
		[XmlElement(ElementName = "Gender")]
		public string Gender
		{
			get { return _gender; }
			set { _gender = value.Trim(); }
		}

        /// <summary>
        /// Contact details of the passenger.
        /// </summary>
        [XmlElement(ElementName = "ContactDetails")]
        public Contact ContactDetails
        {
            get { return _contactDetails; }
            // Stored as given, null included. When contact details are required,
            // IsValidPaxlstPassengerRecord reports a null contact as missing.
            set { _contactDetails = value; }
        }

		/// <summary>
		/// Residence address of the passenger.
		/// </summary>
		[XmlElement(ElementName = "ResidenceAddress")]
		public Address ResidenceAddress
		{
			get { return _residenceAddress; }
			set { _residenceAddress = value; }
		}

		/// <summary>
		/// Address of the passenger at the destination.
		/// </summary>
		[XmlElement(ElementName = "DestinationAddress")]
		public Address DestinationAddress
		{
			get { return _destinationAddress; }
			// Stored as given. When the address must be validated, ValidateDestinationAddress
			// reports null as missing and otherwise forces its Type to Residence.
			set { _destinationAddress = value; }
		}

		/// <summary>
		/// Country of nationality, three-letter code or "D".
		/// </summary>
		[XmlElement(ElementName = "Nationality")]
		public string Nationality
		{
			get { return _nationality; }
			set { _nationality = value.Trim(); }
		}

		/// <summary>
		/// Country of residence, three-letter code or "D".
		/// </summary>
		[XmlElement(ElementName = "Residence")]
		public string Residence
		{
			get { return _residence; }
			set { _residence = value.Trim(); }
		}

		/// <summary>
		/// Three-character IATA code of the origin airport.
		/// </summary>
		[XmlElement(ElementName = "Origin")]
		public string Origin
		{
			get { return _origin; }
			set { _origin = value.Trim(); }
		}

		/// <summary>
		/// Three-character IATA code of the destination airport.
		/// </summary>
		[XmlElement(ElementName = "Destination")]
		public string Destination
		{
			get { return _destination; }
			set { _destination = value.Trim(); }
		}

		/// <summary>
		/// Three-character IATA code of the clearance airport.
		/// </summary>
		[XmlElement(ElementName = "Clearance")]
		public string Clearance
		{
			get { return _clearance; }
			set { _clearance = value.Trim(); }
		}

		/// <summary>
		/// Travel documents of the passenger.
		/// </summary>
		[XmlArray("TravelDocs"), XmlArrayItem("TravelDoc")]
		public List<TravelDocument> TravelDocuments
		{
			get { return _travelDocuments; }
			// Stored as given, null included; both validators test for null before iterating it.
			set { _travelDocuments = value; }
		}

		/// <summary>
		/// Fare class of the passenger.
		/// </summary>
		[XmlElement(ElementName = "FareClass")]
		public string FareClass
		{
			get { return _fareClass; }
			set { _fareClass = value.Trim(); }
		}

		/// <summary>
		/// Seat of the passenger.
		/// </summary>
		[XmlElement(ElementName = "Seat")]
		public string Seat
		{
			get { return _seat; }
			set { _seat = value.Trim(); }
		}

		/// <summary>
		/// Number of checked bags of the passenger.
		/// </summary>
		[XmlElement(ElementName = "CheckedBagsCount")]
		public int CheckedBagsCount
		{
			get { return _checkedBagsCount; }
			// Set independently of Baggage; no code here derives one from the other.
			set { _checkedBagsCount = value; }
		}

		/// <summary>
		/// Checked bags of the passenger.
		/// </summary>
		[XmlArray("Baggage"), XmlArrayItem("Bag")]
		public List<Bag> Baggage
		{
			get { return _baggage; }
			set { _baggage = value; }
		}

		/// <summary>
		/// Weight of the passenger.
		/// </summary>
		[XmlElement(ElementName = "Weight")]
		public string Weight
		{
			get { return _weight; }
			set { _weight = value.Trim(); }
		}

		/// <summary>
		/// Return flight number.
		/// </summary>
		[XmlElement(ElementName = "ReturnFlightNo")]
		public string ReturnFlightNo
		{
			get { return _returnFlightNo; }
			set { _returnFlightNo = value.Trim(); }
		}

        /// <summary>
		/// Return flight date.
		/// </summary>
		[XmlElement(ElementName = "ReturnFlightDate")]
		public string ReturnFlightDate
		{
			get { return _returnFlightDate; }
			set { _returnFlightDate = value.Trim(); }
		}

		#endregion

		#region Validation Error Handling

		/// <summary>
		/// The validation errors list that validation rules populate
		/// Returns a collection of error messages
		/// </summary>
		public List<string> GetValidationErrorsList(bool includeReference = true)
		{
			// With includeReference, each message gets a prefix naming the passenger's current
			// last name and UID, for example "[PAX:SMITH UID:A1] Invalid Gender". Without it, the
			// stored list itself is returned.
			var errorList = new List<string>();
			if (includeReference)
			{
				foreach (var error in this._validationErrors)
				{
					errorList.Add($"[PAX:{this.LastName} UID:{this.UID}] {error}");
				}
			}
			else
			{
				errorList = this._validationErrors;
			}

			return errorList;
		}

		/// <summary>
		/// The validation errors list that validation rules populate - returned as a line delimited text string
		/// </summary>
		public string GetValidationErrorsText(bool includeReference = true)
		{
			var errors = new StringBuilder();
			foreach (var error in this._validationErrors)
			{
				// The same prefix as GetValidationErrorsList is used, taken from LastName and UID
				// at the time of the call.
				if (includeReference)
				{
					errors.AppendLine($"[PAX:{this.LastName} UID:{this.UID}] {error}");
				}
				else
				{
					errors.AppendLine(error);
				}
			}
			// Trim drops the line break that AppendLine leaves after the last message; with no
			// messages the result is an empty string.
			return errors.ToString().Trim();
		}

		#endregion
	}
}
