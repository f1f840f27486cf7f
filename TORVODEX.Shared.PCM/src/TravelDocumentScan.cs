/*
 * Parses the machine-readable zone (MRZ) text of a scanned travel document into holder and
 * document fields, and carries the scan images and authentication results that go with it. The
 * string constructor stores the text and calls DecodeMrz. DecodeMrz splits the text into lines,
 * takes the document code from the first character and passes the lines to the three-line card
 * decoder or to the two-line passport or visa decoder. Each decoder matches per-line regular
 * expressions and cleans every captured group through ValidateMrzField. It then assigns the
 * results through the property setters, which trim, uppercase and blank out unusable values.
 * Finally it verifies check digits with CalculateMrzChecksum and records failures in
 * IsFailedChecksum and OcrErrors. Static helpers split free-text names and look up document codes
 * and names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Serialization;

namespace TORVODEX.Shared.PCM
{
    /// <summary>
    /// Travel Document Scan Information
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract(Name = "TravelDocumentScan")]
    public class TravelDocumentScan
    {
        /// <summary>
        /// Separators for splitting raw MRZ text into lines. Environment.NewLine comes first, so on
        /// a "\r\n" platform the pair is consumed as one separator. The comma lets a caller pass
        /// all lines on a single line, as in "LINE1,LINE2".
        /// </summary>
        private static string[] MRZ_LINE_SEPARATOR_CHARS = { Environment.NewLine, "\n", "\r", "," };

        /// <summary>
        /// If a captured field contains any of these characters, ValidateMrzField replaces the
        /// whole field with an empty string rather than stripping the character.
        /// </summary>
        private static List<string> MRZ_INVALID_CHARS = new List<string>() { "_", "*" };

        /// <summary>
        /// Repeating weights for the MRZ check digit: character i is multiplied by
        /// MRZ_CHECKSUM_WEIGHTS[i % 3].
        /// </summary>
        private static byte[] MRZ_CHECKSUM_WEIGHTS = { 7, 3, 1 };

        /// <summary>
        /// Document codes and display names. The two private Map helpers look up both directions,
        /// ignoring case.
        /// </summary>
        private static IReadOnlyDictionary<string, string> TRAVEL_DOCUMENT_CODE_TO_NAME_MAP = new Dictionary<string, string>()
        {
            {"P", "Passport"},
            {"A", "Resident Alien Card"},
            {"C", "Permanent Resident Card"},
            {"B", "Border Crossing Card"},
            {"T", "Re-Entry Permit"},
            {"N", "Naturalization Certificate"},
            {"IA", "Parole Letter"},
            {"M", "Military ID"},
            {"L", "Pilot License"},
            {"IN", "NEXUS Card"},
            {"IS", "SENTRI Card"},
            {"F", "Facilitation Document"},
            {"V", "Visa"},
            {"DL", "Drivers License"}
        };

        #region Member Variables

        /// <summary>
        /// Backing fields. The constructor sets every string to empty rather than null, so getters
        /// such as FullName and IsValid can test them directly.
        /// </summary>
        private string _mrz;
        private bool _isImageOnlyDocumentScan;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private DateTime? _dob;
        private string _gender;
        private string _nationality;
        private int _documentTypeID;
        private string _documentCode;
        private string _documentName;
        private string _documentNo;
        private string _documentIssue;
        private DateTime? _documentExpiry;
        private bool _isExpired;
        /// <summary>
        /// Set only by the MRZ decoders; no public setter writes it.
        /// </summary>
        private bool _isFailedChecksum;
        private byte[] _facePhoto;
        private bool _isChipFacePhoto;
        private byte[] _whiteLightImageFront;
        private byte[] _whiteLightImageBack;
        private byte[] _infraredLightImageFront;
        private byte[] _infraredLightImageBack;
        private byte[] _ultravioletLightImageFront;
        private byte[] _ultravioletLightImageBack;
        private AuthenticationResult _authenticationResult;
        private byte _authenticationRiskFactor;
        private List<TravelDocumentAuthenticationAlert> _authenticationAlerts;
        private List<string> _ocrErrors;
        private SerializableDictionary<string, string> _properties;

        #endregion

        #region Regex

        #region Resident Alien Card Regex

        private Regex DecodeResidentAlienCardMrz_regMrzLine1 = new Regex(@"^(?<DocType>\w{1,2})\<?(?<DocIssue>[A-Z]{3}|D)\<*(?<DocNo>\w{1,9})\<*(?<DocNoChecksum>\d)(?<OptionalData1>\w{1,15})?\<*", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        private Regex DecodeResidentAlienCardMrz_regMrzLine2 = new Regex(@"^(?<DOB>\d{6})(?<DobChecksum>\d)(?<Gender>M|F|U|X|\<)(?<DocExpiry>\d{6})(?<DocExpiryChecksum>\d)(?<Nationality>[A-Z]{3}|D)\<*(?<OptionalData2>\w{1,11})?\<*(?<CompositeChecksum>\d)", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        private Regex DecodeResidentAlienCardMrz_regMrzLine3 = new Regex(@"^(?:\<?(?<LastName>[A-Z]+))*(?:\<{2}(?<FirstName>[A-Z]+))?(?:\<?(?<MiddleName>[A-Z]+))*", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        #endregion

        #region Passport Regex

        private Regex DecodePassportMrz_regMrzLine1 = new Regex(@"^(?<DocType>\w{1,2})\<?(?<DocIssue>[A-Z]{3}|D)\<*(?:\<?(?<LastName>[A-Z]+))*(?:\<{2}(?<FirstName>[A-Z]+))?(?:\<?(?<MiddleName>[A-Z]+))*", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        private Regex DecodePassportMrz_regMrzLine2 = new Regex(@"^(?:(?<DocNo>\d{10}(?=D\<{2}))|(?:(?<DocNo>\w{1,9})\<*(?<DocNoChecksum>\d)))(?<Nationality>[A-Z]{3}|D)\<*(?<DOB>\d{6})(?<DobChecksum>\d)(?<Gender>M|F|U|X|\<)(?<DocExpiry>\d{6})(?<DocExpiryChecksum>\d)(?<OptionalData>\w{1,14})?\<*(?<OptionalDataChecksum>\d)?(?<CompositeChecksum>\d)", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        #endregion

        #region Visa Regex

        private Regex DecodeVisaMrz_regMrzLine1 = new Regex(@"^(?<DocType>\w{1,2})\<?(?<DocIssue>[A-Z]{3}|D)\<*(?:\<?(?<LastName>[A-Z]+))*(?:\<{2}(?<FirstName>[A-Z]+))?(?:\<?(?<MiddleName>[A-Z]+))*", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        private Regex DecodeVisaMrz_regMrzLine2 = new Regex(@"^(?<DocNo>\w{1,9})\<*(?<DocNoChecksum>\d)(?<Nationality>[A-Z]{3}|D)(?<DOB>\d{6})(?<DobChecksum>\d)(?<Gender>M|F|U|X|\<)(?<DocExpiry>\d{6})?(?<DocExpiryChecksum>\d)?(?<OptionalData>\w{1,16})?\<*", RegexOptions.Singleline | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public TravelDocumentScan()
        {
            _mrz = String.Empty;
            _isImageOnlyDocumentScan = false;

            _lastName = String.Empty;
            _firstName = String.Empty;
            _middleName = String.Empty;
            _dob = null;
            _gender = String.Empty;
            _nationality = String.Empty;

            _documentTypeID = 0;
            _documentCode = String.Empty;
            _documentName = String.Empty;
            _documentNo = String.Empty;
            _documentIssue = String.Empty;
            _documentExpiry = null;
            _isExpired = false;
            _isFailedChecksum = false;

            _facePhoto = null;
            _isChipFacePhoto = false;

            _whiteLightImageFront = null;
            _whiteLightImageBack = null;
            _infraredLightImageFront = null;
            _infraredLightImageBack = null;
            _ultravioletLightImageFront = null;
            _ultravioletLightImageBack = null;

            // Authentication starts as Skipped with zero risk. Both lists are created here, so
            // AddTravelDocumentAuthenticationAlert and AddOcrError can append without null checks.
            _authenticationResult = AuthenticationResult.Skipped;
            _authenticationRiskFactor = 0;
            _authenticationAlerts = new List<TravelDocumentAuthenticationAlert>();

            _ocrErrors = new List<string>();

            _properties = new SerializableDictionary<string, string>();
        }

        /// <summary>
        /// Constructor assigning MRZ data
        /// </summary>
        /// <param name="mrz">Machine Readable Zone text</param>
        public TravelDocumentScan(String mrz) : this()
        {
            // Writes the field directly, bypassing the MRZ setter, so the stored text keeps its
            // original case and surrounding whitespace. Decoding also works on this raw text.
            _mrz = mrz;
            
            // Decoding assigns results through the public setters, so their normalisation applies
            // to every decoded field.
            DecodeMrz(mrz);
        }

        #endregion

        #region Properties

        [System.Runtime.Serialization.DataMember]
        public String MRZ
        {
            get { return _mrz; }
            set
            {
                if (value == null)
                    value = string.Empty;

                // Normalises only the stored text; assigning MRZ after construction does not
                // decode it again.
                _mrz = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public bool IsImageOnlyDocumentScan
        {
            get { return _isImageOnlyDocumentScan; }
            set { _isImageOnlyDocumentScan = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String LastName
        {
            get { return _lastName; }
            set
            {
                // The literal "NONE", in any case, is treated the same as no name.
                if (value == null || value.Equals("NONE", StringComparison.OrdinalIgnoreCase))
                    value = string.Empty;

                _lastName = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String FirstName
        {
            get { return _firstName; }
            set
            {
                if (value == null || value.Equals("NONE", StringComparison.OrdinalIgnoreCase))
                    value = string.Empty;

                _firstName = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String MiddleName
        {
            get { return _middleName; }
            set
            {
                if (value == null || value.Equals("NONE", StringComparison.OrdinalIgnoreCase))
                    value = string.Empty;

                _middleName = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String FullName
        {
            get
            {
                // With both names present the result is "LAST, FIRST MIDDLE". The trailing space
                // left by an empty middle name is trimmed, giving for example "SMITH, JOHN". If
                // either name is missing, only LastName is returned, which may be empty.
                if (!string.IsNullOrEmpty(LastName) && !string.IsNullOrEmpty(FirstName))
                    return String.Format("{0}, {1} {2}", LastName, FirstName, MiddleName).Trim();
                else
                    return LastName;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? DOB
        {
            get { return _dob; }
            set { _dob = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Age
        {
            get
            {
                // -1 marks "no age". An empty string comes back when DOB is null or when the
                // computed difference is negative.
                int _age = -1;

                if (DOB.HasValue)
                    _age = Conversion.YearsDifference(DOB.Value, DateTime.Today);

                if (_age > -1)
                    return _age.ToString();
                else
                    return string.Empty;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String Gender
        {
            get { return _gender; }
            set
            {
                if (value == null)
                    value = string.Empty;

                // Only the first character is kept, and only if it is M, F, U or X. For example,
                // "female" becomes "F", while the MRZ filler "<" or any other letter becomes
                // empty.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    var _mrzGender = value.Substring(0, 1).ToUpper();
                    if (_mrzGender == "M" || _mrzGender == "F" || _mrzGender == "U" || _mrzGender == "X")
                        value = value.Substring(0, 1).ToUpper();
                    else
                        value = string.Empty;
                }

                _gender = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String Nationality
        {
            get { return _nationality; }
            set
            {
                if (value == null)
                    value = string.Empty;

                _nationality = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int DocumentTypeID
        {
            get { return _documentTypeID; }
            set { _documentTypeID = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String DocumentCode
        {
            get { return _documentCode; }
            set
            {
                if (value == null)
                    value = string.Empty;

                // Unlike the other string setters, this one neither trims nor uppercases, so the
                // value is kept exactly as given apart from null becoming empty.
                _documentCode = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String DocumentName
        {
            get { return _documentName; }
            set
            {
                if (value == null)
                    value = string.Empty;

                _documentName = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String DocumentNo
        {
            get { return _documentNo; }
            set
            {
                if (value == null)
                    value = string.Empty;

                // Hyphens and spaces are removed before trimming and uppercasing, so "ab-12 34" is
                // stored as "AB1234".
                value = value.Replace("-", "");
                value = value.Replace(" ", "");

                _documentNo = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public String DocumentIssue
        {
            get { return _documentIssue; }
            set
            {
                if (value == null)
                    value = string.Empty;

                _documentIssue = value.Trim().ToUpper();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? DocumentExpiry
        {
            get { return _documentExpiry; }
            set { _documentExpiry = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool IsExpired
        {
            get { return _isExpired; }
            set { _isExpired = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool IsFailedChecksum
        {
            get { return _isFailedChecksum; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] FacePhoto
        {
            get { return _facePhoto; }
            set { _facePhoto = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool IsChipFacePhoto
        {
            get { return _isChipFacePhoto; }
            set { _isChipFacePhoto = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] WhiteLightImageFront
        {
            get { return _whiteLightImageFront; }
            set { _whiteLightImageFront = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] WhiteLightImageBack
        {
            get { return _whiteLightImageBack; }
            set { _whiteLightImageBack = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] InfraredLightImageFront
        {
            get { return _infraredLightImageFront; }
            set { _infraredLightImageFront = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] InfraredLightImageBack
        {
            get { return _infraredLightImageBack; }
            set { _infraredLightImageBack = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] UltravioletLightImageFront
        {
            get { return _ultravioletLightImageFront; }
            set { _ultravioletLightImageFront = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte[] UltravioletLightImageBack
        {
            get { return _ultravioletLightImageBack; }
            set { _ultravioletLightImageBack = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool HasImage
        {
            get
            {
                // True when any of the six light-source images is set. FacePhoto is not counted.
                return (_whiteLightImageFront != null ||
                        _whiteLightImageBack != null ||
                        _infraredLightImageFront != null ||
                        _infraredLightImageBack != null ||
                        _ultravioletLightImageFront != null ||
                        _ultravioletLightImageBack != null);
            }
        }

        [System.Runtime.Serialization.DataMember]
        public AuthenticationResult AuthenticationResult
        {
            get { return _authenticationResult; }
            set { _authenticationResult = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public byte AuthenticationRiskFactor
        {
            get { return _authenticationRiskFactor; }
            set { _authenticationRiskFactor = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public List<TravelDocumentAuthenticationAlert> AuthenticationAlerts
        {
            get { return _authenticationAlerts; }
            set { _authenticationAlerts = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool HasAuthenticationAlerts
        {
            get { return (_authenticationAlerts != null && _authenticationAlerts.Count > 0); }
        }

        [System.Runtime.Serialization.DataMember]
        [JsonIgnore]
        public List<string> OcrErrors
        {
            // Exposed without a setter, and Json.NET skips it through JsonIgnore, while
            // HasOcrErrors is still serialised.
            get { return _ocrErrors; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool HasOcrErrors
        {
            get { return (_ocrErrors != null && _ocrErrors.Count > 0); }
        }

        [System.Runtime.Serialization.DataMember]
        public SerializableDictionary<string, string> Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public bool IsValid
        {
            get
            {
                // A scan counts as valid when it yields both a first and a last name, or when it
                // carries at least one document image even if nothing was decoded.
                return (!string.IsNullOrWhiteSpace(LastName) && !string.IsNullOrWhiteSpace(FirstName)) || HasImage;
            }
        }

        #endregion

        /// <summary>
        /// Provides a string respresentation of the object.
        /// Implements the ToString() method.
        /// </summary>
        /// <returns>String</returns>
        public override String ToString()
        {
            // Returns the stored MRZ text, which is empty when none was given.
            return this.MRZ;
        }

        /// <summary>
        /// Appends to the same list the AuthenticationAlerts property returns, so
        /// HasAuthenticationAlerts becomes true after the first call.
        /// </summary>
        public void AddTravelDocumentAuthenticationAlert(TravelDocumentAuthenticationAlert alert)
        {
            _authenticationAlerts.Add(alert);
        }

        private void DecodeMrz(string mrz)
        {
            Logger.Log(LoggerLevel.Debug, $"Parsing travel document scanned MRZ data: { mrz }");

            // Splits on every separator, drops empty pieces and trims each line. For example,
            // "P<UTO...\r\n\r\nL898...\r\n" yields exactly two lines.
            string[] _mrzLines = mrz.Split(MRZ_LINE_SEPARATOR_CHARS, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();

            // At least two lines and a non-blank first line are needed. Because that line is
            // trimmed and non-blank, taking its first character cannot fail.
            if (_mrzLines.Length >= 2 && !string.IsNullOrWhiteSpace(_mrzLines[0]))
            {
                // Only one character is taken, so two-letter codes in the name map, such as "IA"
                // or "DL", never come out of this step. DocumentCode is set even when no decoder
                // handles the code.
                DocumentCode = _mrzLines[0].Substring(0, 1);
                // Cleared before a decoder runs. Each failed check digit sets it again and adds a
                // message to OcrErrors.
                _isFailedChecksum = false;

                // The comparison is case-sensitive, so a lowercase first character falls to the
                // default case and only DocumentCode is set.
                switch (DocumentCode)
                {
                    case "A": //Resident Alien Card
                    case "C": //Permanent Resident Card
                        DecodeResidentAlienCardMrz(_mrzLines);
                        break;

                    case "P": //Passport
                        DecodePassportMrz(_mrzLines);
                        break;

                    case "V": //Visa
                        DecodeVisaMrz(_mrzLines);
                        break;

                    default:
                        break;
                }
            }
        }

        private void DecodeResidentAlienCardMrz(string[] mrzLines)
        {
            Match _match = null;
            string _dob = string.Empty;
            string _dobChecksum = string.Empty;
            string _docNo = string.Empty;
            string _docNoChecksum = string.Empty;
            string _docExpiry = string.Empty;
            string _docExpiryChecksum = string.Empty;
            string _compositeChecksum = string.Empty;
            string _optionalData = string.Empty;
            string _optionalData1 = string.Empty;
            string _optionalData2 = string.Empty;

            if (mrzLines.Length < 3)
                return;

            // Because the line-3 pattern always matches, this branch runs whenever three lines are
            // present. A line with no letters just yields empty names.
            _match = DecodeResidentAlienCardMrz_regMrzLine3.Match(mrzLines[2]);
            if (_match.Success)
            {
                this.LastName = ParseNameFromRegex(_match.Groups["LastName"].Captures);
                this.FirstName = ParseNameFromRegex(_match.Groups["FirstName"].Captures);
                this.MiddleName = ParseNameFromRegex(_match.Groups["MiddleName"].Captures);

                _match = DecodeResidentAlienCardMrz_regMrzLine1.Match(mrzLines[0]);
                if (_match.Success)
                {
                    this.DocumentIssue = ValidateMrzField(_match.Groups["DocIssue"].Value, TextFormatType.NoSpecialCharacters);

                    _docNo = ValidateMrzField(_match.Groups["DocNo"].Value, TextFormatType.AlphaNumeric);
                    this.DocumentNo = _docNo;

                    _docNoChecksum = ValidateMrzField(_match.Groups["DocNoChecksum"].Value, TextFormatType.Numeric);
                    _optionalData1 = ValidateMrzField(_match.Groups["OptionalData1"].Value, TextFormatType.AlphaNumeric);
                }

                _match = DecodeResidentAlienCardMrz_regMrzLine2.Match(mrzLines[1]);
                if (_match.Success)
                {
                    _dob = ValidateMrzField(_match.Groups["DOB"].Value, TextFormatType.Numeric);
                    this.DOB = Helpers.Formatting.ParseMrzDate(_dob, out _isExpired, DateTimeline.date_past);
                    _dobChecksum = ValidateMrzField(_match.Groups["DobChecksum"].Value, TextFormatType.Numeric);

                    this.Gender = ValidateMrzField(_match.Groups["Gender"].Value, TextFormatType.NoSpecialCharacters);

                    _docExpiry = ValidateMrzField(_match.Groups["DocExpiry"].Value, TextFormatType.Numeric);
                    this.DocumentExpiry = Helpers.Formatting.ParseMrzDate(_docExpiry, out _isExpired, DateTimeline.date_future);
                    _docExpiryChecksum = ValidateMrzField(_match.Groups["DocExpiryChecksum"].Value, TextFormatType.Numeric);

                    this.Nationality = ValidateMrzField(_match.Groups["Nationality"].Value, TextFormatType.NoSpecialCharacters);

                    _optionalData2 = ValidateMrzField(_match.Groups["OptionalData2"].Value, TextFormatType.AlphaNumeric);
                    _compositeChecksum = ValidateMrzField(_match.Groups["CompositeChecksum"].Value, TextFormatType.Numeric);
                }

                //Checksum verification
                if (!IsValidMrzChecksum(_docNo.PadRight(9, '0'), _docNoChecksum))
                {
                    _isFailedChecksum = true;
                    AddOcrError("Travel Document Number Checksum Failed");
                }

                if (!IsValidMrzChecksum(_dob, _dobChecksum))
                {
                    _isFailedChecksum = true;
                    AddOcrError("Date of Birth Checksum Failed");
                }

                if (!IsValidMrzChecksum(_docExpiry, _docExpiryChecksum))
                {
                    _isFailedChecksum = true;
                    AddOcrError("Travel Document Expiry Date Checksum Failed");
                }

                _optionalData = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}",
                    _docNo.PadRight(9, '0'),
                    _docNoChecksum,
                    _optionalData1.PadRight(15, '0'),
                    _dob,
                    _dobChecksum,
                    _docExpiry,
                    _docExpiryChecksum,
                    _optionalData2.PadRight(11, '0'));

                if (!IsValidMrzChecksum(_optionalData, _compositeChecksum))
                {
                    _isFailedChecksum = true;
                    AddOcrError("Composite Checksum Failed");
                }
            }
        }

        private void DecodePassportMrz(string[] mrzLines)
        {
            Match _match = null;
            string _dob = string.Empty;
            string _dobChecksum = string.Empty;
            string _docNo = string.Empty;
            string _docNoChecksum = string.Empty;
            string _docExpiry = string.Empty;
            string _docExpiryChecksum = string.Empty;
            string _compositeChecksum = string.Empty;
            string _optionalData = string.Empty;
            string _optionalDataChecksum = string.Empty;

            if (mrzLines.Length < 2)
                return;

            _match = DecodePassportMrz_regMrzLine1.Match(mrzLines[0]);
            if (_match.Success)
            {
                this.LastName = ParseNameFromRegex(_match.Groups["LastName"].Captures);
                this.FirstName = ParseNameFromRegex(_match.Groups["FirstName"].Captures);
                this.MiddleName = ParseNameFromRegex(_match.Groups["MiddleName"].Captures);
                this.DocumentIssue = ValidateMrzField(_match.Groups["DocIssue"].Value, TextFormatType.NoSpecialCharacters);

                _match = DecodePassportMrz_regMrzLine2.Match(mrzLines[1]);
                if (_match.Success)
                {
                    _docNo = ValidateMrzField(_match.Groups["DocNo"].Value, TextFormatType.AlphaNumeric);
                    this.DocumentNo = _docNo;
                    // In the ten-digit branch of the line-2 pattern this group is not captured, so
                    // the value is empty and the document-number check below records a failure.
                    _docNoChecksum = ValidateMrzField(_match.Groups["DocNoChecksum"].Value, TextFormatType.Numeric);

                    this.Nationality = ValidateMrzField(_match.Groups["Nationality"].Value, TextFormatType.NoSpecialCharacters);

                    _dob = ValidateMrzField(_match.Groups["DOB"].Value, TextFormatType.Numeric);
                    this.DOB = Helpers.Formatting.ParseMrzDate(_dob, out _isExpired, DateTimeline.date_past);
                    _dobChecksum = ValidateMrzField(_match.Groups["DobChecksum"].Value, TextFormatType.Numeric);

                    this.Gender = ValidateMrzField(_match.Groups["Gender"].Value, TextFormatType.NoSpecialCharacters);

                    _docExpiry = ValidateMrzField(_match.Groups["DocExpiry"].Value, TextFormatType.Numeric);
                    this.DocumentExpiry = Helpers.Formatting.ParseMrzDate(_docExpiry, out _isExpired, DateTimeline.date_future);
                    _docExpiryChecksum = ValidateMrzField(_match.Groups["DocExpiryChecksum"].Value, TextFormatType.Numeric);

                    _optionalData = ValidateMrzField(_match.Groups["OptionalData"].Value, TextFormatType.AlphaNumeric);
                    _optionalDataChecksum = ValidateMrzField(_match.Groups["OptionalDataChecksum"].Value, TextFormatType.Numeric);

                    _compositeChecksum = ValidateMrzField(_match.Groups["CompositeChecksum"].Value, TextFormatType.Numeric);

                    //Checksum verification
                    if (!IsValidMrzChecksum(_docNo.PadRight(9, '0'), _docNoChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Travel Document Number Checksum Failed");
                    }

                    if (!IsValidMrzChecksum(_dob, _dobChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Date of Birth Checksum Failed");
                    }

                    if (!IsValidMrzChecksum(_docExpiry, _docExpiryChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Travel Document Expiry Date Checksum Failed");
                    }

                    // Optional data is checked only when present. It is padded to fourteen
                    // characters, where '0' weighs the same as the '<' filler.
                    if (!string.IsNullOrWhiteSpace(_optionalData) && !IsValidMrzChecksum(_optionalData.PadRight(14, '0'), _optionalDataChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Optional Data Checksum Failed");
                    }

                    // The composite input is number plus check digit, birth date plus check digit,
                    // expiry plus check digit, and optional data padded to fourteen plus its check
                    // digit. An empty optional-data check digit just adds nothing to the string.
                    if (!IsValidMrzChecksum(
                        string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", _docNo.PadRight(9, '0'), _docNoChecksum, _dob, _dobChecksum, _docExpiry, _docExpiryChecksum, _optionalData.PadRight(14, '0'), _optionalDataChecksum),
                        _compositeChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Composite Checksum Failed");
                    }
                }
            }
        }

        /// <summary>
        /// Decodes a two-line visa in the same order as the passport decoder, with the same number,
        /// birth date and expiry checks. There is no optional-data or composite check. The optional
        /// data is read, but nothing outside the method uses it.
        /// </summary>
        private void DecodeVisaMrz(string[] mrzLines)
        {
            Match _match = null;
            string _dob = string.Empty;
            string _dobChecksum = string.Empty;
            string _docNo = string.Empty;
            string _docNoChecksum = string.Empty;
            string _docExpiry = string.Empty;
            string _docExpiryChecksum = string.Empty;
            string _optionalData = string.Empty;

            if (mrzLines.Length < 2)
                return;

            _match = DecodeVisaMrz_regMrzLine1.Match(mrzLines[0]);
            if (_match.Success)
            {
                this.LastName = ParseNameFromRegex(_match.Groups["LastName"].Captures);
                this.FirstName = ParseNameFromRegex(_match.Groups["FirstName"].Captures);
                this.MiddleName = ParseNameFromRegex(_match.Groups["MiddleName"].Captures);
                this.DocumentIssue = ValidateMrzField(_match.Groups["DocIssue"].Value, TextFormatType.NoSpecialCharacters);

                _match = DecodeVisaMrz_regMrzLine2.Match(mrzLines[1]);
                if (_match.Success)
                {
                    _docNo = ValidateMrzField(_match.Groups["DocNo"].Value, TextFormatType.AlphaNumeric);
                    this.DocumentNo = _docNo;
                    _docNoChecksum = ValidateMrzField(_match.Groups["DocNoChecksum"].Value, TextFormatType.Numeric);

                    this.Nationality = ValidateMrzField(_match.Groups["Nationality"].Value, TextFormatType.NoSpecialCharacters);

                    _dob = ValidateMrzField(_match.Groups["DOB"].Value, TextFormatType.Numeric);
                    this.DOB = Helpers.Formatting.ParseMrzDate(_dob, out _isExpired, DateTimeline.date_past);
                    _dobChecksum = ValidateMrzField(_match.Groups["DobChecksum"].Value, TextFormatType.Numeric);

                    this.Gender = ValidateMrzField(_match.Groups["Gender"].Value, TextFormatType.NoSpecialCharacters);

                    _docExpiry = ValidateMrzField(_match.Groups["DocExpiry"].Value, TextFormatType.Numeric);
                    this.DocumentExpiry = Helpers.Formatting.ParseMrzDate(_docExpiry, out _isExpired, DateTimeline.date_future);
                    _docExpiryChecksum = ValidateMrzField(_match.Groups["DocExpiryChecksum"].Value, TextFormatType.Numeric);

                    _optionalData = ValidateMrzField(_match.Groups["OptionalData"].Value, TextFormatType.AlphaNumeric);

                    //Checksum verification
                    if (!IsValidMrzChecksum(_docNo.PadRight(9, '0'), _docNoChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Travel Document Number Checksum Failed");
                    }

                    if (!IsValidMrzChecksum(_dob, _dobChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Date of Birth Checksum Failed");
                    }

                    // The visa pattern makes the expiry optional. When it is absent, both strings
                    // are empty and this check records a failure.
                    if (!IsValidMrzChecksum(_docExpiry, _docExpiryChecksum))
                    {
                        _isFailedChecksum = true;
                        AddOcrError("Travel Document Expiry Date Checksum Failed");
                    }
                }
            }
        }

        /// <summary>
        /// Joins every capture of a repeated name group with single spaces, then cleans the result.
        /// Captures DE, LA and CRUZ become "DE LA CRUZ"; no captures give an empty string.
        /// </summary>
        private string ParseNameFromRegex(CaptureCollection nameCapture)
        {
            string _name = string.Empty;

            foreach (Capture _match in nameCapture)
            {
                _name = string.Format("{0} {1}", _name, _match.Value).Trim();
            }

            return ValidateMrzField(_name, TextFormatType.NoSpecialCharacters);
        }

        /// <summary>
        /// Returns empty for null, blank or any field containing a character from
        /// MRZ_INVALID_CHARS. Otherwise it applies AlphaNumericReplace for the given format type,
        /// then trims and uppercases.
        /// </summary>
        private string ValidateMrzField(string fieldData, TextFormatType fieldDataType)
        {
            if (string.IsNullOrWhiteSpace(fieldData) || !IsValidMrzField(fieldData))
                return string.Empty;

            return fieldData.AlphaNumericReplace(fieldDataType).Trim().ToUpper();
        }

        /// <summary>
        /// Plain substring search: true only when none of the listed characters occurs in the text.
        /// </summary>
        private bool IsValidMrzField(string text)
        {
            bool _result = true;

            foreach (string _value in MRZ_INVALID_CHARS)
            {
                if (text.Contains(_value))
                {
                    _result = false;
                    break;
                }
            }

            return _result;
        }

        /// <summary>
        /// False whenever the expected digit is missing or fails the IsNumeric test. Otherwise it
        /// compares the computed digit with the parsed one. Callers treat false as a failed check,
        /// including when the field was never captured.
        /// </summary>
        private bool IsValidMrzChecksum(string text, string checksum)
        {
            bool _result = false;

            if (!string.IsNullOrWhiteSpace(checksum) && checksum.IsNumeric(true, true))
                _result = ((CalculateMrzChecksum(text) == byte.Parse(checksum)) == true);

            return _result;
        }

        /// <summary>
        /// Computes the MRZ check digit. Each character maps to a value, is multiplied by the
        /// weight for its position, and the sum is taken mod 10. For "520727": 5*7 + 2*3 + 0*1 +
        /// 7*7 + 2*3 + 7*1 = 103, so the digit is 3. An empty string gives 0.
        /// </summary>
        public static byte CalculateMrzChecksum(string text)
        {
            int _numericValue = 0;
            int _weightIndex = 0;
            short _totalValue = 0;

            //convert the mrz field entry in a series of numbers, using pre-define MRZ weights
            foreach (char _char in text)
            {
                // Char.GetNumericValue returns -1 for characters with no numeric value, so letters
                // and '<' move on to the next tests.
                if (Char.GetNumericValue(_char) >= 0 && Char.GetNumericValue(_char) <= 9)
                {
                    _numericValue = Char.GetNumericValue(_char).ToNullSafeInt();
                }
                else if (_char >= 'A' && _char <= 'Z')
                {
                    // Uppercase letters map from their character code: 'A' (65) becomes 10 and 'Z'
                    // (90) becomes 35.
                    _numericValue = _char - 55;
                }
                else
                {
                    // The '<' filler, lowercase letters and all other characters count as zero.
                    _numericValue = 0;
                }

                // The weight index advances for every character, including zero-valued ones, so a
                // character's position alone chooses 7, 3 or 1.
                _totalValue += (_numericValue * MRZ_CHECKSUM_WEIGHTS[_weightIndex % 3]).ToNullSafeShort();
                _weightIndex++;
            }

            // Only the last decimal digit of the weighted sum is returned, so the result is always
            // between 0 and 9.
            return (_totalValue % 10).ToNullSafeByte();
        }

        /// <summary>
        /// Messages collect in the order the checks run, and nothing in this class clears them.
        /// </summary>
        private void AddOcrError(string ocrError)
        {
            _ocrErrors.Add(ocrError);
        }

        /// <summary>
        /// Splits on single spaces and returns the last piece. "JOHN PAUL SMITH" gives "SMITH",
        /// while a one-word name gives an empty string.
        /// </summary>
        public static string ParseLastNameFromFullName(string fullName)
        {
            string lastName = string.Empty;

            var names = fullName.Split(' ');

            if (names.Length > 1)
                lastName = names[names.Length - 1];

            return lastName.Trim();
        }

        /// <summary>
        /// Returns the text before the first space. "JOHN PAUL SMITH" gives "JOHN". A string with
        /// no space, or one whose first space is at position 0, is returned whole after trimming.
        /// </summary>
        public static string ParseFirstNameFromFullName(string fullName)
        {
            string firstName = string.Empty;

            if (fullName.IndexOf(" ") > 0)
                firstName = fullName.Substring(0, fullName.IndexOf(" "));
            else
                firstName = fullName;

            return firstName.Trim();
        }

        /// <summary>
        /// Returns the pieces between the first and the last, joined with spaces. "JOHN PAUL SMITH"
        /// gives "PAUL", and a name of two words or fewer gives an empty string.
        /// </summary>
        public static string ParseMiddleNameFromFullName(string fullName)
        {
            string middleName = string.Empty;
            var names = fullName.Split(' ');

            if (names.Length > 2)
                middleName = string.Join(" ", names, 1, names.Length - 2);

            return middleName.Trim();
        }

        /// <summary>
        /// Same rule as ParseFirstNameFromFullName, applied to given names only. "ANNA MARIA" gives
        /// "ANNA".
        /// </summary>
        public static string ParseFirstNameFromGivenName(string givenName)
        {
            string firstName = string.Empty;

            if (givenName.IndexOf(" ") > 0)
                firstName = givenName.Substring(0, givenName.IndexOf(" "));
            else
                firstName = givenName;

            return firstName.Trim();
        }

        /// <summary>
        /// Returns everything after the first space. "ANNA MARIA LOUISE" gives "MARIA LOUISE", and
        /// a single given name gives an empty string.
        /// </summary>
        public static string ParseMiddleNameFromGivenName(string givenName)
        {
            string middleName = string.Empty;

            if (givenName.IndexOf(" ") > 0)
                middleName = givenName.Substring(givenName.IndexOf(" ") + 1);

            return middleName.Trim();
        }

        private static string MapTravelDocumentCodeToName(string documentCode)
        {
            var documentTypeName = string.Empty;

            try
            {
                // When no key matches, FirstOrDefault yields a default pair, so the result is null
                // rather than an empty string.
                documentTypeName = TRAVEL_DOCUMENT_CODE_TO_NAME_MAP.FirstOrDefault(x => x.Key.Equals(documentCode, StringComparison.OrdinalIgnoreCase)).Value;
            }
            catch (Exception)
            {
                documentTypeName = String.Empty;
            }

            return documentTypeName;
        }

        private static string MapTravelDocumentNameToCode(string documentName)
        {
            var documentCode = string.Empty;

            try
            {
                // Looks up by display name. When nothing matches, the default pair's Key is null
                // and that is what gets returned.
                documentCode = TRAVEL_DOCUMENT_CODE_TO_NAME_MAP.FirstOrDefault(x => x.Value.Equals(documentName, StringComparison.OrdinalIgnoreCase)).Key;
            }
            catch (Exception)
            {
                documentCode = String.Empty;
            }

            return documentCode;
        }
    }
}
