/*
 * Defines one contact entry of a Reservation for XmlSerializer: a name, a CommunicationType value
 * and a free-text Details string.
 */
using System;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public class Contact
    {
        #region Private Members
        private string _name;
        private CommunicationType _type;
        private string _details;
        #endregion
        #region Constructor
        /// <summary>
        /// Type starts as NotSet. Because an enum is a value type, XmlSerializer writes a Type
        /// element even when the caller never sets it.
        /// </summary>
        public Contact()
        {
            _name = string.Empty;
            _type = CommunicationType.NotSet;
            _details = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlElement(ElementName = "Type")]
        public CommunicationType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [XmlElement(ElementName = "Details")]
        public string Details
        {
            get { return _details; }
            set { _details = value; }
        }
        #endregion
    }
}
