/*
 * Holds one passenger's response fields as they map to XML elements, and checks four of them
 * against fixed patterns. The constructor starts every field as an empty string, which all four
 * patterns accept. IsValidPassenger adds one message to the caller's list for each field that
 * fails and returns false if any check failed.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.CUSRES
{

    public class Passenger
    {

        /// <summary>
        /// UID allows up to 25 ASCII letters or digits and PNR up to 10; both accept an empty
        /// value, and the anchors reject longer input such as 11 characters.
        /// </summary>
        const string REGEX_UID = @"^([a-zA-Z0-9]{0,25})$";
        const string REGEX_PNR = @"^([a-zA-Z0-9]{0,10})$";
        /// <summary>
        /// ERC must be empty or exactly one of 0, 1, 2 or 4, so "3" and "01" both fail.
        /// </summary>
        const string REGEX_ERC = @"^(|0|1|2|4)$";
        /// <summary>
        /// ESTA must be empty or exactly one of Z, A, B, C, 1 or X; matching is case-sensitive, so
        /// "a" fails.
        /// </summary>
        const string REGEX_ESTA = @"^(|Z|A|B|C|1|X)$";

        private string _countryEntity;
        private string _uid;
        private string _pnr;
        private string _vettingResponseCode;
        private string _travelDocResponseCode;
        private string _instructions;

        public Passenger()
        {
            _countryEntity = string.Empty;
            _uid = string.Empty;
            _pnr = string.Empty;
            _vettingResponseCode = string.Empty;
            _travelDocResponseCode = string.Empty;
            _instructions = string.Empty;
        }


        /// <summary>
        /// errors must not be null. Every check runs even after a failure, so one call can add up
        /// to four messages. Country and FTX are never checked.
        /// </summary>
        public bool IsValidPassenger(List<string> errors)
        {
            bool isValid = true;
            if (!Regex.IsMatch(_uid, REGEX_UID))
            {
                errors.Add(@"Invalid Unique Identifier format");
                isValid = false;
            }
            if (!Regex.IsMatch(_pnr, REGEX_PNR))
            {
                errors.Add(@"Invalid Record Locator format");
                isValid = false;
            }
            if (!Regex.IsMatch(_vettingResponseCode, REGEX_ERC))
            {
                errors.Add(@"Invalid Traveler's ERC format");
                isValid = false;
            }
            if (!Regex.IsMatch(_travelDocResponseCode, REGEX_ESTA))
            {
                errors.Add(@"Invalid Traveler's ESTA format");
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Setters store values as given; validation happens only when IsValidPassenger is called.
        /// </summary>
        [XmlElement(ElementName = "Country")]
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        [XmlElement(ElementName = "UID")]
        public string UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        [XmlElement(ElementName = "PNR")]
        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        [XmlElement(ElementName = "ERC")]
        public string VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { _vettingResponseCode = value; }
        }

        [XmlElement(ElementName = "ESTA")]
        public string TravelDocResponseCode
        {
            get { return _travelDocResponseCode; }
            set { _travelDocResponseCode = value; }
        }

        [XmlElement(ElementName = "FTX")]
        public string Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }


    }

}
