/*
 * Holds one bag entry with trimmed string fields and checks each non-empty field against an
 * anchored pattern, collecting messages in _validationErrors. IsValid clears that list first and
 * also fills an empty BagType with "Checked", so calling it changes the object.
 * ValidationErrorsList and GetValidationErrorsText read the messages left by the latest IsValid
 * call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    [Serializable]
    public class Bag
    {
        /// <summary>
        /// BagType must be exactly "Carry On" (one whitespace character between the words),
        /// "Checked" or "Excess", and the match is case-sensitive.
        /// </summary>
        private const string REGEX_BagType = "^(Carry\\sOn|Checked|Excess)$";
        /// <summary>
        /// Tag and barcode numbers take 1 to 15 letters or digits, with no spaces or hyphens.
        /// </summary>
        private const string REGEX_BagTagNo = "^([a-zA-Z0-9]{1,15})$";
        private const string REGEX_BarcodeNo = "^([a-zA-Z0-9]{1,15})$";
        /// <summary>
        /// Weight is kept as text. The pattern accepts an unsigned decimal such as "12", "12.5",
        /// "12." or ".5", and rejects "-1", "1,5" and a lone ".".
        /// </summary>
        private const string REGEX_Weight = "^(\\d+\\.?\\d*|\\.\\d+)$";
        /// <summary>
        /// Remarks allow letters, digits, hyphens, periods and spaces, up to 200 characters; a
        /// comma or slash fails.
        /// </summary>
        private const string REGEX_Remarks = "^([a-zA-Z0-9\\-\\.\\x20]{1,200})$";

        private string _bagType;
        private string _bagTagNo;
        private string _barcodeNo;
        private string _weight;
        private string _remarks;
        private List<string> _validationErrors = new List<string>();

        public Bag()
        {
            this._bagType = string.Empty;
            this._bagTagNo = string.Empty;
            this._barcodeNo = string.Empty;
            this._weight = string.Empty;
            this._remarks = string.Empty;
        }

        public bool IsValid()
        {
            bool _result = true;
            this._validationErrors.Clear();

            if (!string.IsNullOrEmpty(this.BagType) && !Regex.IsMatch(this.BagType, REGEX_BagType))
            {
                this._validationErrors.Add("Unknown Bag Type");
                _result = false;
            }
            else if(string.IsNullOrEmpty(this.BagType))
            {
                this.BagType = "Checked";
            }

            if (!string.IsNullOrEmpty(this.BagTagNo) && !Regex.IsMatch(this.BagTagNo, REGEX_BagTagNo))
            {
                this._validationErrors.Add("Invalid Bag Tag No format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.BarcodeNo) && !Regex.IsMatch(this.BarcodeNo, REGEX_BarcodeNo))
            {
                this._validationErrors.Add("Invalid Barcode No format");
                _result = false;
            }

            // Weight is already a string, so ToString returns the same text, and an empty weight
            // skips the check.
            if (!string.IsNullOrEmpty(this.Weight.ToString()) && !Regex.IsMatch(this.Weight.ToString(), REGEX_Weight))
            {
                this._validationErrors.Add("Invalid Bag Weight format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.Remarks) && !Regex.IsMatch(this.Remarks, REGEX_Remarks))
            {
                this._validationErrors.Add("Invalid Remarks format");
                _result = false;
            }

            return _result;
        }

        #region Properties
        [XmlElement(ElementName = "BagType")]
        public string BagType
        {
            get { return _bagType; }
            set { _bagType = value.Trim(); }
        }

        [XmlElement(ElementName = "BagTagNo")]
        public string BagTagNo
        {
            get { return _bagTagNo; }
            set { _bagTagNo = value.Trim(); }
        }

        [XmlElement(ElementName = "BarcodeNo")]
        public string BarcodeNo
        {
            get { return _barcodeNo; }
            set { _barcodeNo = value.Trim(); }
        }

        [XmlElement(ElementName = "Weight")]
        public string Weight
        {
            get { return _weight; }
            set { _weight = value.Trim(); }
        }

        [XmlElement(ElementName = "Remarks")]
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value.Trim(); }
        }

        #endregion

        /// <summary>
        /// Returns the live list, which the next IsValid call clears and refills.
        /// </summary>
        public List<string> ValidationErrorsList()
        {
            return this._validationErrors;
        }

        /// <summary>
        /// Messages are joined by newlines with the trailing one trimmed, and no errors gives an
        /// empty string.
        /// </summary>
        public string GetValidationErrorsText()
        {
            StringBuilder strB = new StringBuilder();

            foreach (string str in this._validationErrors)
            {
                strB.AppendLine(str);
            }

            return strB.ToString().Trim();
        }
    }
}
