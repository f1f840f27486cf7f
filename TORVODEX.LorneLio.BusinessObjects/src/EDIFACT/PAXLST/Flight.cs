/*
 * Holds one flight for PAXLST messages and checks it against the rules for each kind of filing. It
 * also fills text templates with flight data. Some getters derive their values: ApisCarrierCode
 * falls back to CarrierCode, FlightNo strips a leading carrier code, ETD and ETA values fall back
 * to STD and STA, and two combined flight numbers are built on read. IsValid, IsValidMclFlight,
 * IsValidEmployeeListFlight and IsValidGatePassFlight each clear and refill one shared error list,
 * which GetValidationErrorsList and GetValidationErrorsText then read. Only the errors from the
 * most recent check are therefore visible.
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
    public class Flight
    {
        /// <summary>
        /// Carrier codes are two or three letters or digits.
        /// </summary>
        private static readonly string REGEX_CarrierCode = "^([a-zA-Z0-9]{2,3})$";
        /// <summary>
        /// A flight number is 1 to 7 letters or digits, and it is checked after the FlightNo getter
        /// has removed any carrier prefix.
        /// </summary>
        private static readonly string REGEX_FlightNo = "^([a-zA-Z0-9]{1,7})$";
        /// <summary>
        /// Zero to ten letters, digits or hyphens, so an empty tail number passes.
        /// </summary>
        private static readonly string REGEX_TailNo = "^([a-zA-Z0-9\\-]{0,10})$";
        /// <summary>
        /// One or two digits followed by uppercase MCL, such as "12MCL".
        /// </summary>
        private static readonly string REGEX_MclFlightNo = "^([0-9]{1,2}MCL)$";
        private static readonly string REGEX_Airport = "^([a-zA-Z0-9]{3})$";
        private static readonly string REGEX_Country = "^(D|[a-zA-Z]{3})$";
        private static readonly string REGEX_Date = "^([0-9]{4,4}-?[0-1][0-9]-?[0-3][0-9])$";
        /// <summary>
        /// Four digits with no separator: hours 00–23 and minutes 00–59, so "2359" passes and
        /// "2400" fails. The time setters remove colons so that "09:45" is stored as "0945" and
        /// matches.
        /// </summary>
        private static readonly string REGEX_Time = "^([0-1][0-9]|[2][0-3])([0-5][0-9])$";
        /// <summary>
        /// Finds a token such as "%date-format:dd-MMM-yyyy%" in a template and captures the part
        /// after the colon. Only the letters M, D and Y, hyphens, slashes, backslashes and
        /// whitespace are allowed, in either case.
        /// </summary>
        private readonly Regex regDateMask = new Regex("%date-format:(?<date_mask>[MDY\\-\\\\\\/\\s]+)%", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

        /// <summary>
        /// Every string field starts empty so the validators' regex calls and the fallback getters
        /// never see null.
        /// </summary>
        public Flight()
        {
            _carrierCode = string.Empty;
            _flightNo = string.Empty;
            _apisCarrierCode = string.Empty;
            _tailNo = string.Empty;
            _origin = string.Empty;
            _originCountry = string.Empty;
            _destination = string.Empty;
            _destinationCountry = string.Empty;
            _stdDate = string.Empty;
            _stdTime = string.Empty;
            _etdDate = string.Empty;
            _etdTime = string.Empty;
            _staDate = string.Empty;
            _staTime = string.Empty;
            _etaDate = string.Empty;
            _etaTime = string.Empty;
            _remarks = string.Empty;
            _status = string.Empty;
        }

        /// <summary>
        /// This is the full check for a normal flight. Every field rule is applied, and the
        /// failures are collected rather than stopping at the first one.
        /// </summary>
        public bool IsValid()
        {
            bool isvalid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(CarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(FlightNo, REGEX_FlightNo))
            {
                _validationErrors.Add("Invalid Flight No format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ApisCarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid APIS Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(TailNo, REGEX_TailNo))
            {
                _validationErrors.Add("Invalid Tail No format");
                isvalid = false;
            }

            if (!Regex.IsMatch(Origin, REGEX_Airport))
            {
                _validationErrors.Add("Invalid Origin Airport IATA Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(OriginCountry, REGEX_Country))
            {
                _validationErrors.Add("Invalid Origin Airport Country Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(Destination, REGEX_Airport))
            {
                _validationErrors.Add("Invalid Destination Airport IATA Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(DestinationCountry, REGEX_Country))
            {
                _validationErrors.Add("Invalid Destination Airport Country Code format");
                isvalid = false;
            }

            // A date must pass both the shape regex and Formatting.ParseDate with ForceFuture; a
            // well-shaped date that ParseDate rejects still fails.
            if (!Regex.IsMatch(STDDate, REGEX_Date) || !Formatting.ParseDate(STDDate, DateTimeline.ForceFuture, DateType.any).HasValue)
            {
                _validationErrors.Add("Invalid Scheduled Departure Date format");
                isvalid = false;
            }

            if (!Regex.IsMatch(STDTime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Scheduled Departure Time format");
                isvalid = false;
            }

            // ETDDate returns STDDate when no estimated date is set, so an empty estimate is
            // validated as the scheduled date. The same applies to ETDTime, ETADate and ETATime.
            if (!Regex.IsMatch(ETDDate, REGEX_Date) || !Formatting.ParseDate(ETDDate, DateTimeline.ForceFuture, DateType.any).HasValue)
            {
                _validationErrors.Add("Invalid Estimated Departure Date format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ETDTime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Estimated Departure Time format");
                isvalid = false;
            }

            if (!Regex.IsMatch(STADate, REGEX_Date) || !Formatting.ParseDate(STADate, DateTimeline.ForceFuture, DateType.any).HasValue)
            {
                _validationErrors.Add("Invalid Scheduled Arrival Date format");
                isvalid = false;
            }

            if (!Regex.IsMatch(STATime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Scheduled Arrival Time format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ETADate, REGEX_Date) || !Formatting.ParseDate(ETADate, DateTimeline.ForceFuture, DateType.any).HasValue)
            {
                _validationErrors.Add("Invalid Estimated Arrival Date format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ETATime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Estimated Arrival Time format");
                isvalid = false;
            }

            // Status is optional: empty skips the check, while any other value must be a name
            // defined in FlightStatus according to EnumHelper.IsDefined.
            if ((!string.IsNullOrEmpty(Status)) && (!EnumHelper.IsDefined(typeof(FlightStatus), Status, true)))
            {
                _validationErrors.Add("Unknown Flight Status");
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// This checks a master crew list filing, where FlightNo holds a sequence number such as
        /// "3MCL" instead of a flight number.
        /// </summary>
        public bool IsValidMclFlight()
        {
            bool isvalid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(CarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ApisCarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid APIS Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(FlightNo, REGEX_MclFlightNo))
            {
                _validationErrors.Add("Invalid Master Crew List Sequence No format");
                isvalid = false;
            }

            // Origin and destination share one error, so a single message appears if either of
            // them is bad.
            if (!Regex.IsMatch(Origin, REGEX_Airport) || !Regex.IsMatch(Destination, REGEX_Airport))
            {
                _validationErrors.Add("Invalid Master Crew List Filing Location format");
                isvalid = false;
            }

            // Both dates must pass the regex and ParseDate. Any failure among the four tests adds
            // one shared filing-date error.
            if (!Regex.IsMatch(STDDate, REGEX_Date) || !Formatting.ParseDate(STDDate, DateTimeline.ForceFuture, DateType.any).HasValue ||
                !Regex.IsMatch(STADate, REGEX_Date) || !Formatting.ParseDate(STADate, DateTimeline.ForceFuture, DateType.any).HasValue)
            {
                _validationErrors.Add("Invalid Master Crew List Filing Date format");
                isvalid = false;
            }

            if (!Regex.IsMatch(STDTime, REGEX_Time) || !Regex.IsMatch(STATime, REGEX_Time))
            {
                _validationErrors.Add("Invalid Master Crew List Filing Time format");
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// An employee-list filing needs only valid carrier codes. If no APIS code is set, the
        /// second check tests CarrierCode again through the fallback.
        /// </summary>
        public bool IsValidEmployeeListFlight()
        {
            bool isvalid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(CarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ApisCarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid APIS Carrier Code format");
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// A gate pass filing checks the carrier codes and uses only Origin as its filing location.
        /// </summary>
        public bool IsValidGatePassFlight()
        {
            bool isvalid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(CarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(ApisCarrierCode, REGEX_CarrierCode))
            {
                _validationErrors.Add("Invalid APIS Carrier Code format");
                isvalid = false;
            }

            if (!Regex.IsMatch(Origin, REGEX_Airport))
            {
                _validationErrors.Add("Invalid Gate Pass Filing Location format");
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// Fills placeholders in a template and returns the trimmed result; a null or empty
        /// template gives an empty string. The date format is read before any replacement so it is
        /// taken from the caller's template. %Carrier% takes ApisCarrierCode, not CarrierCode.
        /// Dates use the template's format or else "dd-MMM-yyyy". For example, "%Carrier%%FlightNo%
        /// %Origin%" with APIS code BA, flight number 123 and origin LHR gives "BA123 LHR".
        /// </summary>
        public string ParseMask(string mask)
        {
            string dateMask = string.Empty;
            string dateValue = string.Empty;

            if (string.IsNullOrEmpty(mask))
                return string.Empty;

            if (regDateMask.IsMatch(mask))
            {
                dateMask = regDateMask.Match(mask).Groups["date_mask"].Value;
            }

            // String.Replace substitutes every occurrence, so a placeholder used twice is filled
            // twice.
            mask = mask.Replace("%Carrier%", ApisCarrierCode);
            mask = mask.Replace("%FlightNo%", FlightNo);
            mask = mask.Replace("%Origin%", Origin);
            mask = mask.Replace("%Destination%", Destination);

            if (mask.Contains("%STDDate%"))
            {
                if (!string.IsNullOrEmpty(dateMask))
                {
                    try
                    {
                        // ToString uses the captured format. If ParseDate returns no value, .Value
                        // throws and the catch falls back to the fixed format, so a bad date or a
                        // bad format does not escape this method.
                        dateValue = Formatting.ParseDate(STDDate, DateTimeline.ForceFuture, DateType.any).Value.ToString(dateMask);
                        mask = mask.Replace("%STDDate%", dateValue.ToUpper());
                    }
                    catch (Exception)
                    {
                        mask = mask.Replace("%STDDate%", Formatting.FormatDate(Formatting.ParseDate(STDDate, DateTimeline.ForceFuture, DateType.any), DateFormat.AbbrieviatedMonthWithSeparators, "dd-MMM-yyyy").ToUpper());
                    }
                }
                else
                {
                    // Without a %date-format% token, dates are written in the "dd-MMM-yyyy" style,
                    // and the result is uppercased, so month abbreviations come out in capitals.
                    mask = mask.Replace("%STDDate%", Formatting.FormatDate(Formatting.ParseDate(STDDate, DateTimeline.ForceFuture, DateType.any), DateFormat.AbbrieviatedMonthWithSeparators, "dd-MMM-yyyy").ToUpper());
                }
            }

            // Times are rewritten from the stored colon-free form by Formatting.ParseTime in short
            // 24-hour style with ":" as the separator.
            mask = mask.Replace("%STDTime%", Formatting.ParseTime(STDTime, TimeStringFormat.Short24h, ":"));

            if (mask.Contains("%STADate%"))
            {
                if (!string.IsNullOrEmpty(dateMask))
                {
                    try
                    {
                        dateValue = Formatting.ParseDate(STADate, DateTimeline.ForceFuture, DateType.any).Value.ToString(dateMask);
                        mask = mask.Replace("%STADate%", dateValue.ToUpper());
                    }
                    catch (Exception)
                    {
                        mask = mask.Replace("%STADate%", Formatting.FormatDate(Formatting.ParseDate(STADate, DateTimeline.ForceFuture, DateType.any), DateFormat.AbbrieviatedMonthWithSeparators, "dd-MMM-yyyy").ToUpper());
                    }
                }
                else
                {
                    mask = mask.Replace("%STADate%", Formatting.FormatDate(Formatting.ParseDate(STADate, DateTimeline.ForceFuture, DateType.any), DateFormat.AbbrieviatedMonthWithSeparators, "dd-MMM-yyyy").ToUpper());
                }
            }

            mask = mask.Replace("%STATime%", Formatting.ParseTime(STATime, TimeStringFormat.Short24h, ":"));

            if (!string.IsNullOrEmpty(dateMask))
            {
                // The format token has done its job once the dates are filled in, so its full
                // matched text is removed from the output. The final Trim drops any spaces left
                // around it.
                mask = mask.Replace(regDateMask.Match(mask).ToString(), string.Empty);
            }

            return mask.Trim();
        }

        #region Properties

        [XmlElement(ElementName = "Carrier")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value.Trim(); }
        }

        [XmlElement(ElementName = "ApisCarrierCode")]
        public string ApisCarrierCode
        {
            get
            {
                // An empty APIS code means the operating carrier code is used, so validators and
                // templates always get a code when CarrierCode is set.
                if (string.IsNullOrEmpty(_apisCarrierCode))
                {
                    return _carrierCode;
                }
                else
                {
                    return _apisCarrierCode;
                }
            }
            set { _apisCarrierCode = value.Trim(); }
        }

        [XmlElement(ElementName = "FlightNo")]
        public string FlightNo
        {
            get
            {
                // Removes the carrier code from the stored number when it is present, checking
                // CarrierCode first and then ApisCarrierCode. For example, "BA123" with
                // CarrierCode BA reads as "123". If neither code appears, or both codes are empty,
                // the stored value is returned unchanged.
                if (!string.IsNullOrEmpty(CarrierCode) || !string.IsNullOrEmpty(ApisCarrierCode))
                {
                    if (!string.IsNullOrEmpty(CarrierCode) && _flightNo.Contains(CarrierCode))
                    {
                        return _flightNo.Replace(CarrierCode, string.Empty);
                    }
                    else if (!string.IsNullOrEmpty(ApisCarrierCode) && _flightNo.Contains(ApisCarrierCode))
                    {
                        return _flightNo.Replace(ApisCarrierCode, string.Empty);
                    }
                }
                return _flightNo;
            }
            set { _flightNo = value; }
        }

        [XmlElement(ElementName = "OperatingCarrierFlightNo")]
        public string OperatingCarrierFlightNo
        {
            // Recombines the operating carrier with the stripped flight number, so a stored
            // "BA123" or "123" both read as "BA123".
            get { return string.Format("{0}{1}", CarrierCode, FlightNo); }
            // The setter is public because XmlSerializer only writes public read/write properties,
            // but any assignment throws. Input XML that contains this element therefore cannot be
            // deserialized.
            set { throw new NotSupportedException("Setting the OperatingCarrierFlightNo property is not supported"); }
        }

        [XmlElement(ElementName = "ApisFlightNo")]
        public string ApisFlightNo
        {
            get { return string.Format("{0}{1}", ApisCarrierCode, FlightNo); }
            set { throw new NotSupportedException("Setting the ApisFlightNo property is not supported"); }
        }

        [XmlElement(ElementName = "TailNo")]
        public string TailNo
        {
            get { return _tailNo; }
            set { _tailNo = value.Trim(); }
        }

        [XmlElement(ElementName = "Origin")]
        public string Origin
        {
            get { return _origin; }
            set { _origin = value.Trim(); }
        }

        [XmlElement(ElementName = "OriginCountry")]
        public string OriginCountry
        {
            get { return _originCountry; }
            set { _originCountry = value.Trim(); }
        }

        [XmlElement(ElementName = "Destination")]
        public string Destination
        {
            get { return _destination; }
            set { _destination = value.Trim(); }
        }

        [XmlElement(ElementName = "DestinationCountry")]
        public string DestinationCountry
        {
            get { return _destinationCountry; }
            set { _destinationCountry = value.Trim(); }
        }

        [XmlElement(ElementName = "STDDate")]
        public string STDDate
        {
            get { return _stdDate; }
            set { _stdDate = value.Trim(); }
        }

        [XmlElement(ElementName = "STDTime")]
        public string STDTime
        {
            get { return _stdTime; }
            // The colons are removed before trimming, so "09:45" is stored as "0945", the form
            // that REGEX_Time expects.
            set { _stdTime = value.Replace(":", string.Empty).Trim(); }
        }

        [XmlElement(ElementName = "ETDDate")]
        public string ETDDate
        {
            get
            {
                // An empty estimated departure date returns the scheduled date, so estimated
                // values only need setting when they differ.
                if (string.IsNullOrEmpty(_etdDate))
                {
                    return _stdDate;
                }
                return _etdDate;
            }
            set { _etdDate = value.Trim(); }
        }

        [XmlElement(ElementName = "ETDTime")]
        public string ETDTime
        {
            get
            {
                if (string.IsNullOrEmpty(_etdTime))
                {
                    return _stdTime;
                }
                return _etdTime;
            }
            set { _etdTime = value.Replace(":", string.Empty).Trim(); }
        }

        [XmlElement(ElementName = "STADate")]
        public string STADate
        {
            get { return _staDate; }
            set { _staDate = value.Trim(); }
        }

        [XmlElement(ElementName = "STATime")]
        public string STATime
        {
            get { return _staTime; }
            set { _staTime = value.Replace(":", string.Empty).Trim(); }
        }

        [XmlElement(ElementName = "ETADate")]
        public string ETADate
        {
            get
            {
                if (string.IsNullOrEmpty(_etaDate))
                {
                    return _staDate;
                }
                return _etaDate;
            }
            set { _etaDate = value.Trim(); }
        }

        [XmlElement(ElementName = "ETATime")]
        public string ETATime
        {
            get
            {
                if (string.IsNullOrEmpty(_etaTime))
                {
                    return _staTime;
                }
                return _etaTime;
            }
            set { _etaTime = value.Replace(":", string.Empty).Trim(); }
        }

        [XmlElement(ElementName = "Remarks")]
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value.Trim(); }
        }

        [XmlElement(ElementName = "Status")]
        public string Status
        {
            get { return _status; }
            set { _status = value.Trim(); }
        }

        #endregion

        #region Validation Error Handling

        /// <summary>
        /// With includeReference, each error is prefixed with the stripped flight number, for
        /// example "[FLIGHT:123] Invalid Tail No format". Without it, the stored errors are
        /// returned without a prefix.
        /// </summary>
        public List<string> GetValidationErrorsList(bool includeReference = true)
        {
            List<string> validationErrorsList = new List<string>();
            if (includeReference == true)
            {
                foreach (string error in _validationErrors)
                {
                    validationErrorsList.Add($"[FLIGHT:{FlightNo}] {error}");
                }
            }
            else
            {
                validationErrorsList = _validationErrors;
            }
            return validationErrorsList;
        }

        /// <summary>
        /// Builds one line per error, with the same optional prefix as the list. The final Trim
        /// drops the trailing line break and yields an empty string when no errors were recorded.
        /// </summary>
        public string GetValidationErrorsText(bool includeReference = true)
        {
            StringBuilder errorsText = new StringBuilder();
            foreach (string error in _validationErrors)
            {
                if (includeReference == true)
                {
                    errorsText.AppendLine($"[FLIGHT:{FlightNo}] {error}");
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
        private string _carrierCode;
        /// <summary>
        /// Stored as given, without trimming and possibly with the carrier prefix; the FlightNo
        /// getter strips the prefix on each read.
        /// </summary>
        private string _flightNo;
        private string _apisCarrierCode;
        private string _tailNo;
        private string _origin;
        private string _originCountry;
        private string _destination;
        private string _destinationCountry;
        private string _stdDate;
        private string _stdTime;
        private string _etdDate;
        private string _etdTime;
        private string _staDate;
        private string _staTime;
        private string _etaDate;
        private string _etaTime;
        private string _remarks;
        private string _status;
        /// <summary>
        /// This one list is shared by all four validators. Each of them clears it first, so it only
        /// ever holds the errors from the last check that ran.
        /// </summary>
        private List<string> _validationErrors = new List<string>();
    }
}
