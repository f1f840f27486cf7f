/*
 * Defines the address type of the reservation model: six strings, two street lines, city, state,
 * postal code and country, each under its own XmlElement name.
 */
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public class Address
    {
        #region Private Members
        private string _street1;
        private string _street2;
        private string _city;
        private string _state;
        private string _postalCode;
        private string _country;
        #endregion
        #region Constructor
        /// <summary>
        /// All six fields start as empty strings, so an Address with nothing filled in still writes
        /// Street1 through Country as empty elements. Setting one to null drops only that element.
        /// </summary>
        public Address()
        {
            _street1 = string.Empty;
            _street2 = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _postalCode = string.Empty;
            _country = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "Street1")]
        public string Street1
        {
            get { return _street1; }
            set { _street1 = value; }
        }

        /// <summary>
        /// The second street line is kept as its own element and is not joined with Street1.
        /// </summary>
        [XmlElement(ElementName = "Street2")]
        public string Street2
        {
            get { return _street2; }
            set { _street2 = value; }
        }
        [XmlElement(ElementName = "City")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        [XmlElement(ElementName = "State")]
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }

        [XmlElement(ElementName = "PostalCode")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
        [XmlElement(ElementName = "Country")]
        public string Country
        {
            get { return _country; }
            set { _country = value; }
        }
        #endregion
    }
}
