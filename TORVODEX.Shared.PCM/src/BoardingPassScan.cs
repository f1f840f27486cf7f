/*
 * Parses a scanned boarding pass barcode string into a passenger name and a list of flight
 * segments, then checks the result for missing fields. The string constructor stores the raw text
 * and runs ParseBoardingPassBarcode. That method finds the start of the data with one pattern,
 * cuts the name from fixed offsets, and builds one BoardingPassSegment for each match of a second
 * pattern. Every read of IsValid reruns Validate, which rebuilds the shared _validationErrors
 * list, so HasValidationErrors reflects only the most recent IsValid read. Lookup helpers pick a
 * segment by origin code and fall back to the first segment.
 */
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace TORVODEX.Shared.PCM
{
    [Serializable]
    [DataContract(Name = "BoardingPassScan")]
    public class BoardingPassScan
    {
        /// <summary>
        /// The pattern is unanchored, so Match finds the first 'M' followed by a digit 1 to 4. The
        /// lookahead consumes nothing, so the BCBP group captures the rest of the input from that
        /// 'M' on, line breaks included, and drops anything before it.
        /// </summary>
        private const string BCBP_REGEX = @"(?:(?=M(?<SegmentsCount>[1-4])))(?<BCBP>[\s\S]*)";
        /// <summary>
        /// Applied with Matches over the whole captured text, so each non-overlapping match becomes
        /// one segment, in the order found. The parser reads these groups by name, and Groups with
        /// an unknown name returns an unsuccessful group whose Value is empty, so renaming a group
        /// here silently blanks that field.
        /// </summary>
        private const string SEGMENT_DATA_REGEX = @"(?<FlightSegmentDetails>(?<PNR>\w{1,6})\s*(?<Origin>[A-Z]{3})(?<Destination>[A-Z]{3})(?<CarrierCode>[A-Z]{2,3}|[A-Z]\d[A-Z]?|\d[A-Z]|\d{3})\s*(?<FlightNo>\d{1,5})\s*(?<FlightDate>\d{3})(?<FareClass>[A-Z]|\s)(?<SeatNumber>\d{1,3}[A-Z]|0{4}|\s{4})(?<SeqNo>\d{1,5})\s(?<PassengerStatus>\w|\s))";

        private string _bcbp;
        private string _name;
        private string _lastName;
        private string _firstName;
        private List<BoardingPassSegment> _segments;
        private SerializableDictionary<string, string> _properties;
        private bool _isValid;
        private List<string> _validationErrors;

        public BoardingPassScan()
        {
            _bcbp = string.Empty;
            _name = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _segments = new List<BoardingPassSegment>();
            _properties = new SerializableDictionary<string, string>();
            _isValid = false;
            _validationErrors = new List<string>();
        }

        /// <summary>
        /// Assigns the field directly rather than through the BCBP setter, so the stored text keeps
        /// the caller's casing and whitespace, and a null argument is stored as null. Parsing also
        /// works on the argument exactly as given.
        /// </summary>
        public BoardingPassScan(string bcbp)
            : this()
        {
            _bcbp = bcbp;
            ParseBoardingPassBarcode(bcbp);
        }

        [DataMember]
        public string BCBP
        {
            get { return _bcbp; }
            // Null becomes empty, then the value is trimmed and upper-cased; Name, LastName and
            // FirstName follow the same rule, so values set through these properties never read
            // back as null.
            set
            {
                value = value ?? string.Empty;
                _bcbp = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                value = value ?? string.Empty;
                _name = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                value = value ?? string.Empty;
                _lastName = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                value = value ?? string.Empty;
                _firstName = value.Trim().ToUpper();
            }
        }

        [DataMember]
        public List<BoardingPassSegment> Segments
        {
            get { return _segments; }
            // The setter accepts null; HasSegments and the lookup helpers check HasSegments first,
            // so a null list reads as having no segments.
            set { _segments = value; }
        }

        [DataMember]
        public bool HasSegments
        {
            get { return _segments != null && _segments.Count > 0; }
        }

        [DataMember]
        public SerializableDictionary<string, string> Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        [DataMember]
        public bool IsValid
        {
            // Not a stored flag: each read reruns Validate, which replaces _validationErrors, so
            // reading IsValid is what fills the list that HasValidationErrors inspects.
            get { return Validate(); }
        }

        [DataMember]
        public bool HasValidationErrors
        {
            // False before the first IsValid read, because the constructor starts with an empty
            // list.
            get { return _validationErrors != null && _validationErrors.Count > 0; }
        }

        public override string ToString()
        {
            // Returns the stored barcode text, which is null if the string constructor was given
            // null.
            return BCBP;
        }

        private void ParseBoardingPassBarcode(string barcode)
        {
            Regex regexBCBP = new Regex(BCBP_REGEX);
            Regex regexSegment = new Regex(SEGMENT_DATA_REGEX);

            short segmentNo = 0;
            string[] passengerNames = null;

            BoardingPassSegment segment = null;

            try
            {
                // A null barcode makes Match throw; the catch below turns that into a logged,
                // invalid result.
                var matches = regexBCBP.Match(barcode);
                if (!matches.Success)
                    throw new FormatException();

                // From here on, offsets count from the 'M' found by the pattern, not from the
                // start of the original input.
                barcode = matches.Groups["BCBP"].Value;
                // Skips the leading 'M' and the digit after it and takes the next 20 characters.
                // Text shorter than 22 characters from the 'M' throws ArgumentOutOfRangeException,
                // and parsing ends with no segments.
                Name = barcode.Substring(2, 20);

                passengerNames = Name.Split('/');
                // Only an exact two-part split on '/' fills the name parts. No slash, or more than
                // one, leaves both empty, and Validate reports that once segments exist.
                if (passengerNames.Length == 2)
                {
                    LastName = passengerNames[0];
                    FirstName = passengerNames[1];
                }

                Segments = new List<BoardingPassSegment>();
                // Matches are taken in order across the whole text, the name field included;
                // segment numbers start at 1 and follow that order.
                foreach (Match m in regexSegment.Matches(barcode))
                {
                    segment = new BoardingPassSegment();

                    segmentNo++;

                    segment.SegmentNo = segmentNo;
                    segment.OperatingCarrierCode = m.Groups["CarrierCode"].Value;
                    // Leading zeros are stripped before the value is turned into a number and then
                    // back into text.
                    segment.FlightNo = m.Groups["FlightNo"].Value.StripLeadingChar("0").GetNumeric().ToNullSafeString();
                    // Conversion.DayOfYearToDateTime turns the three-digit day-of-year field into
                    // a date; that method picks the year, not this one.
                    segment.FlightDate = Conversion.DayOfYearToDateTime((int)m.Groups["FlightDate"].Value.GetNumeric());
                    segment.RecordLocator = m.Groups["PNR"].Value;
                    segment.SeqNo = m.Groups["SeqNo"].Value.GetNumeric(0).ToNullSafeShort();
                    segment.Origin = m.Groups["Origin"].Value;
                    segment.Destination = m.Groups["Destination"].Value;
                    segment.FareClass = m.Groups["FareClass"].Value;
                    // Only leading zeros are removed here; the SeatNo setter then trims and
                    // upper-cases what remains.
                    segment.SeatNo = m.Groups["SeatNumber"].Value.StripLeadingChar("0");

                    // Issuer and marketing carrier codes are read only for the first segment, from
                    // fixed offsets in the text after the 'M'. The length checks keep Substring in
                    // range (75 = 72 + 3, 108 = 105 + 3); shorter text leaves those codes null.
                    if (segmentNo == 1)
                    {
                        if (barcode.Length >= 75)
                            segment.IssuerCarrierCode = barcode.Substring(72, 3);

                        if (barcode.Length >= 108)
                            segment.MarketingCarrierCode = barcode.Substring(105, 3);
                    }

                    Segments.Add(segment);
                }

                // Reached only if nothing above threw; an exception partway through leaves Name
                // and any segments already added in place.
                _isValid = true;
            }
            catch (Exception)
            {
                // Any exception, whether from a failed match or an out-of-range Substring, lands
                // here. The text is logged at Info level and the caller gets no exception.
                _isValid = false;
                Logger.Log(LoggerLevel.Info, $"Invalid BCBP data format: {barcode}");
            }
        }

        private bool Validate()
        {
            // A fresh list on each call, so errors never pile up across reads.
            _validationErrors = new List<string>();

            if (string.IsNullOrEmpty(BCBP))
            {
                _validationErrors.Add("Missing Boarding Pass Barcode Data");
            }
            else if (!Regex.IsMatch(BCBP, BCBP_REGEX))
            {
                // Runs the start pattern against the normalized text, so a barcode with no 'M'
                // followed by a digit 1 to 4 anywhere fails here.
                _validationErrors.Add("Invalid Boarding Pass Barcode Data Format");
            }

            // Name and per-segment checks run only when segments exist; with none, one error is
            // added and the name is not checked.
            if (!HasSegments)
            {
                _validationErrors.Add("Missing Flight Segment Details");
            }
            else
            {
                if (string.IsNullOrEmpty(LastName))
                {
                    _validationErrors.Add("Missing Traveler's Last Name");
                }

                if (string.IsNullOrEmpty(FirstName))
                {
                    _validationErrors.Add("Missing Traveler's First Name");
                }

                foreach (var segment in Segments)
                {
                    if (string.IsNullOrEmpty(segment.OperatingCarrierCode))
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Operating Carrier Code");
                    }

                    if (string.IsNullOrEmpty(segment.FlightNo))
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Flight Number");
                    }

                    if (segment.FlightDate == null)
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Flight Date");
                    }

                    if (string.IsNullOrEmpty(segment.Origin))
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Origin Airport Code");
                    }

                    if (string.IsNullOrEmpty(segment.Destination))
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Destination Airport Code");
                    }

                    if (string.IsNullOrEmpty(segment.RecordLocator))
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Traveler's Record Locator");
                    }

                    // A sequence number of 0 counts as missing.
                    if (segment.SeqNo == 0)
                    {
                        _validationErrors.Add($"Missing Segment {segment.SegmentNo} Traveler's Sequence Number");
                    }
                }
            }

            return _validationErrors.Count == 0;
        }

        /// <summary>
        /// Returns null only when there are no segments. Otherwise an empty origin, or no segment
        /// chosen for it, falls back to the first segment; the origin comparison ignores case.
        /// </summary>
        public BoardingPassSegment GetBoardingPassSegmentByOrigin(string originIATA = "")
        {
            BoardingPassSegment segment = null;

            if (HasSegments)
            {
                if (!string.IsNullOrEmpty(originIATA))
                {
                    segment = Segments.SingleOrNull(x => x.Origin.Equals(originIATA, StringComparison.OrdinalIgnoreCase));
                }

                if (segment == null)
                {
                    segment = Segments.First();
                }
            }

            return segment;
        }

        /// <summary>
        /// Returns an empty string, not null, when there is no segment to read.
        /// </summary>
        public string GetOperatingCarrierByOrigin(string originIATA = "")
        {
            BoardingPassSegment segment = null;
            string operatingCarrier = string.Empty;

            segment = GetBoardingPassSegmentByOrigin(originIATA);
            if (segment != null)
            {
                operatingCarrier = segment.OperatingCarrierCode;
            }

            return operatingCarrier;
        }
    }
}
