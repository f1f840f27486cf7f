/*
 * Defines one entry of a Reservation's travel document list for XmlSerializer: a TravelDocType
 * enum, a number, an expiry string and an issuing country.
 */
using System;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public class TravelDocument
    {
        #region Private Members
        private TravelDocType _type;
        private string _number;
        private string _expiry;
        private string _issueCountry;
        #endregion
        #region Constructor
        /// <summary>
        /// Type starts at NotSet and, being an enum, is always written. When reading, Type text
        /// that matches no TravelDocType member makes XmlSerializer throw.
        /// </summary>
        public TravelDocument()
        {
            _type = TravelDocType.NotSet;
            _number = string.Empty;
            _expiry = string.Empty;
            _issueCountry = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "Type")]
        public TravelDocType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [XmlElement(ElementName = "Number")]
        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// The expiry is plain text written as Expiry, unlike the manifest TravelDoc's ExpiryDate,
        /// and no date check is made.
        /// </summary>
        [XmlElement(ElementName = "Expiry")]
        public string Expiry
        {
            get { return _expiry; }
            set { _expiry = value; }
        }
        [XmlElement(ElementName = "IssueCountry")]
        public string IssueCountry
        {
            get { return _issueCountry; }
            set { _issueCountry = value; }
        }
        #endregion
    }
}
