/*
 * Records a passenger's loyalty membership, linked to the passenger by Guid: program ID, member
 * number, level and carrier code. The constructor presets the four strings to empty, and the
 * setters store values as given. IsValid checks only the program ID and writes failures to the
 * inherited error list.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    [Serializable]
    public class LoyaltyProgram : EdifactBase
    {
        #region Regex

        /// <summary>
        /// Accepts two or three ASCII letters or digits, so "AB" and "AB1" pass while "A" and
        /// "ABCD" fail.
        /// </summary>
        private const string REGEX_ProgramID = @"^([a-zA-Z0-9]{2,3})$";
        #endregion

        #region Private Base Member
        private Guid _id;
        private Guid _passengerID;
        private string _programID;
        /// <summary>
        /// The member number is never checked, so any length or characters are stored and
        /// serialized.
        /// </summary>
        private string _frequentlyFlyerNo;
        private string _loyalLevel;

        private string _carrierCode;
        #endregion

        public LoyaltyProgram()
        {
            _programID = string.Empty;
            _frequentlyFlyerNo = string.Empty;
            _loyalLevel = string.Empty;

            _carrierCode = string.Empty;
        }

        #region queryable properties
        [XmlElement(ElementName = "ID")]
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlElement(ElementName = "PassengerID")]
        public Guid PassengerID
        {
            get { return _passengerID; }
            set { _passengerID = value; }
        }

        [XmlElement(ElementName = "ProgramID")]
        public string ProgramID
        {
            get { return _programID; }
            set { _programID = value; }
        }

        [XmlElement(ElementName = "FrequentlyFlyerNo")]
        public string FrequentlyFlyerNo
        {
            get { return _frequentlyFlyerNo; }
            set { _frequentlyFlyerNo = value; }
        }

        [XmlElement(ElementName = "LoyalLevel")]
        public string LoyalLevel
        {
            get { return _loyalLevel; }
            set { _loyalLevel = value; }
        }

        [XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }
        #endregion

        /// <summary>
        /// Errors are cleared first, so the list shows only this call's results. An unset program
        /// ID is empty and fails the two-character minimum, and a null one makes Regex.IsMatch
        /// throw.
        /// </summary>
        public override bool IsValid()
        {
            bool isValid = true;
            _validationErrors.Clear();

            if (!Regex.IsMatch(_programID, REGEX_ProgramID))
            {
                _validationErrors.Add("Invalid Program ID format");
                isValid = false;
            }

            return isValid;
        }
    }
}
