/*
 * Holds one named configuration entry, keyed by carrier and country codes, whose value is kept as
 * a string and converted when requested. GetValue turns that string into a type the caller
 * chooses, and falls back to that type's default when the string is empty.
 */
using System;
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
    public class Setting : EdifactBase
    {
        #region Instance Variables
        private int _id;
        private string _name;
        private string _carrierCode;
        private string _countryCode;
        private string _description;
        private string _value;
        private bool _isActive;
        #endregion
        #region Constructors
        /// <summary>
        /// All strings start empty, so calling GetValue on a new Setting returns default(T).
        /// </summary>
        public Setting()
        {
            _name = string.Empty;
            _carrierCode = string.Empty;
            _countryCode = string.Empty;
            _description = string.Empty;
            _value = string.Empty;
        }
        #endregion
        #region Public Properties
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string CarrierCode
        {
            get { return _carrierCode; }
            set { _carrierCode = value; }
        }
        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// A null or empty _value yields default(T), for example 0 for int or null for string.
        /// Otherwise Convert.ChangeType parses the value using the current culture, so "42" becomes
        /// 42 for int. The string "abc" requested as an int throws FormatException, and a
        /// Nullable&lt;T&gt; target throws InvalidCastException.
        /// </summary>
        public T GetValue<T>()
        {
            // Create instance
            T val;
            val = default(T);

            // Set value
            if (!String.IsNullOrEmpty(_value))
            {
                val = (T)Convert.ChangeType(_value, typeof(T));
            }

            // Return value
            return val;
        }
        #endregion
    }
}
