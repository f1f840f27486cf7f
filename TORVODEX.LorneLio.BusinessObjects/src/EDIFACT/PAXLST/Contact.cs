/*
 * Holds a contact's name, two phone numbers, fax and e-mail as trimmed strings. It checks every
 * non-empty field against an inline pattern, so an all-empty contact is valid. IsValid clears and
 * refills _validationErrors, which the two getter methods expose. HasContactDetails separately
 * reports whether Phone, Phone2 or Email is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PAXLST
{
    [Serializable]
    public class Contact
    {
        private string _name;
        private string _phone;
        private string _phone2;
        private string _fax;
        private string _email;
        private List<string> _validationErrors = new List<string>();

        public Contact()
        {
            this._name = string.Empty;
            this._phone = string.Empty;
            this._phone2 = string.Empty;
            this._fax = string.Empty;
            this._email = string.Empty;
        }

        public bool IsValid()
        {
            bool _result = true;

            this._validationErrors.Clear();

            // Name is runs of letters joined by single apostrophes, hyphens or spaces. "ab-cd ef"
            // passes, while "ab--cd", "ab1" and a trailing "-" fail.
            if (!string.IsNullOrEmpty(this.Name) && !Regex.IsMatch(this.Name, "^[a-zA-Z]+([\\'\\-\\x20][a-zA-Z]+)*$"))
            {
                this._validationErrors.Add("Invalid Contact Name format");
                _result = false;
            }

            // An optional prefix such as "(+12)" or "+12" is followed by 6 to 20 digits, hyphens,
            // parentheses or spaces. "12345" fails because, even with an empty prefix, the rest is
            // shorter than six characters. Phone2 and Fax use the same pattern.
            if (!string.IsNullOrEmpty(this.Phone) && !Regex.IsMatch(this.Phone, "^(\\(?\\+?\\d*\\)?)?[\\d\\-\\(\\)\\x20]{6,20}$"))
            {
                this._validationErrors.Add("Invalid Contact Phone No format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.Phone2) && !Regex.IsMatch(this.Phone2, "^(\\(?\\+?\\d*\\)?)?[\\d\\-\\(\\)\\x20]{6,20}$"))
            {
                this._validationErrors.Add("Invalid Contact Phone No 2 format");
                _result = false;
            }

            if (!string.IsNullOrEmpty(this.Fax) && !Regex.IsMatch(this.Fax, "^(\\(?\\+?\\d*\\)?)?[\\d\\-\\(\\)\\x20]{6,20}$"))
            {
                this._validationErrors.Add("Invalid Contact Fax No format");
                _result = false;
            }

            // Needs word characters before the @ and a domain with at least one dot: "a.b@c-d.org"
            // passes, but "a@b" fails.
            if (!string.IsNullOrEmpty(this.Email) && !Regex.IsMatch(this.Email, "^(\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)$"))
            {
                this._validationErrors.Add("Invalid Contact E-mail format");
                _result = false;
            }

            return _result;
        }

        /// <summary>
        /// Name and Fax do not count; one non-empty Phone, Phone2 or Email is enough.
        /// </summary>
        public bool HasContactDetails()
        {
            return !string.IsNullOrEmpty(this.Phone) || !string.IsNullOrEmpty(this.Phone2) || !string.IsNullOrEmpty(this.Email);
        }

        #region Properties

        [XmlElement(ElementName = "Name")]
        public string Name
        {
            get { return _name; }
            // Assigning null throws from Trim, so the fields stay non-null.
            set { _name = value.Trim(); }
        }

        [XmlElement(ElementName = "Phone")]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value.Trim(); }
        }

        [XmlElement(ElementName = "Phone2")]
        public string Phone2
        {
            get { return _phone2; }
            set { _phone2 = value.Trim(); }
        }

        [XmlElement(ElementName = "Fax")]
        public string Fax
        {
            get { return _fax; }
            set { _fax = value.Trim(); }
        }

        [XmlElement(ElementName = "Email")]
        public string Email
        {
            get { return _email; }
            set { _email = value.Trim(); }
        }

        #endregion

        /// <summary>
        /// Returns the live list, which the next IsValid call clears and refills.
        /// </summary>
        public List<string> GetValidationErrorsList()
        {
            return _validationErrors;
        }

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
