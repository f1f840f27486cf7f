using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Address
	/// </summary>
	public class Address: BaseObject
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of the LorneLio Address
		/// </summary>
		public Address()
		{
            this._id = Guid.Empty;
            // InitializeAddress sets values through the property setters, so the empty strings
            // pass the same cleaning and formatting as assigned values. ID is set only here, so
            // ClearAddress keeps it.
            InitializeAddress();
		}

        private void InitializeAddress()
        {
            // Location is formatted but not cleaned, unlike the street, city, state and country
            // values.
            this.Location = string.Empty;
            this.Street1 = string.Empty;
            this.Street2 = string.Empty;
            this.City = string.Empty;
            this.StateCode = string.Empty;
            this.PostalCode = string.Empty;
            this.CountryCode = string.Empty;
        }

		#endregion

		#region IValidation Members

		/// <summary>
		/// Create the validation rules for the business object property
		/// </summary>
		/// <returns>
		/// Returns all the validation rules associated to this object
		/// </returns>
		protected override List<ValidationRule> CreateValidationRules() 
		{
			List<ValidationRule> rules = base.CreateValidationRules();

			/*business rules*/
            rules.Add(new SimpleValidationRule("Street1", "Street is invalid", IsValidStreet));
            rules.Add(new SimpleValidationRule("City", "City is invalid", IsValidCity));
            rules.Add(new SimpleValidationRule("StateCode", "State is invalid", IsValidStateCode));
            rules.Add(new SimpleValidationRule("PostalCode", "Postal Code is invalid", IsValidPostalCode));
            rules.Add(new SimpleValidationRule("CountryCode", "Country is required", IsValidCountryCode));

			return rules;
		}

        /// <summary>
        /// The Location rule is not part of CreateValidationRules. Only addresses that call this
        /// method require a Location.
        /// </summary>
        public void AddLocationValidationRule()
        {
            this.AddValidationRule(new SimpleValidationRule("Location", "Location is required", IsValidLocation));
        }

        public bool IsValidLocation()
        {
            return !string.IsNullOrEmpty(this._location);
        }
		/// <summary>
		/// Checks if Street1 is valid based on this regex pattern: ^([A-Z0-9\-\s]{1,35})$
		/// </summary>
		/// <returns></returns>
		public bool IsValidStreet()
		{
            // The pattern accepts 1 to 35 uppercase letters, digits, hyphens or whitespace. "12
            // MAIN ST" passes, "12 Main St." fails, and an empty Street1 fails. Street2 has no
            // rule.
            return Regex.IsMatch(this._street1, "^([A-Z0-9\\-\\s]{1,35})$");
		}

		/// <summary>
		/// Checks if City is valid based on this regex pattern: ^([A-Z0-9\-\s]{1,35})$
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidCity()
		{
            // Same pattern as Street1, so a city such as "ST. LOUIS" fails on the period.
            return Regex.IsMatch(this._city, "^([A-Z0-9\\-\\s]{1,35})$");
		}

		/// <summary>
		/// Checks if StateCode is not empty
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidStateCode()
		{
			return !string.IsNullOrEmpty(this._stateCode);
		}

		/// <summary>
		/// Checks if PostalCode is valid based on this regex pattern: ^(^\d{5}(-\d{4})?)$
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidPostalCode()
		{
            // Only five digits, optionally followed by a hyphen and four digits, pass. "12345" and
            // "12345-6789" pass. "1234", "123456789" and "12345-" fail, even though the setter
            // keeps up to 17 characters.
            return Regex.IsMatch(this._postalCode, "^(^\\d{5}(-\\d{4})?)$");
		}

		/// <summary>
		/// Checks if CountryCode is not empty
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidCountryCode()
		{
			return !string.IsNullOrEmpty(this._countryCode);
		}
		#endregion

		#region Attributes
		private Guid _id;
		private string _location;
		private String _street1;
		private String _street2;
		private String _city;
		private String _stateCode;
		private String _postalCode;
		private String _countryCode;
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or set the _id
		/// </summary>
		public Guid ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this.ChangeProperty("ID", ref this._id, value);
			}
		}

        /// <summary>
        /// Gets or sets the location
        /// </summary>
        [AuditTrail]
        public string Location
        {
            get
            {
                return this._location;
            }
            set
            {
                this.ChangeProperty("Location", ref this._location, this.FormatString(value, false, 50));
            }
        }

		/// <summary>
		/// Gets or sets the Street1
		/// </summary>
		[AuditTrail]
		public string Street1
		{
			get
			{
				return this._street1;
			}
			set
			{
				value = value.CleanString(DataElementType.Phone);
				this.ChangeProperty("Street1", ref this._street1, this.FormatString(value, true, 35));
			}
		}

		/// <summary>
		/// Gets or sets the Street2
		/// </summary>
		[AuditTrail]
		public string Street2
		{
			get
			{
				return this._street2;
			}
			set
			{
				value = value.CleanString(DataElementType.Phone);
				this.ChangeProperty("Street2", ref this._street2, this.FormatString(value, true, 35));
			}
		}

		/// <summary>
		/// Gets or sets the City
		/// </summary>
		[AuditTrail]
		public string City
		{
			get
			{
				return this._city;
			}
			set
			{
				value = value.CleanString(DataElementType.Phone);
                this.ChangeProperty("City", ref this._city, this.FormatString(value, true, 35));
			}
		}

		/// <summary>
		/// Gets or sets the StateCode
		/// </summary>
		[AuditTrail]
		public string StateCode
		{
			get
			{
				return this._stateCode;
			}
			set
			{
				// StateCode is cleaned as AlphanumStrict here, while CleanAddress cleans it as
				// Phone.
				value = value.CleanString(DataElementType.AlphanumStrict);
				this.ChangeProperty("StateCode", ref this._stateCode, this.FormatString(value, true, 5));
			}
		}

		/// <summary>
		/// Gets or sets the PostalCode
		/// </summary>
		[AuditTrail]
		public string PostalCode
		{
			get
			{
				return this._postalCode;
			}
			set
			{
                // PostalCode is not cleaned on assignment. Only CleanAddress applies CleanString
                // to it.
                this.ChangeProperty("PostalCode", ref this._postalCode, this.FormatString(value, true, 17));
			}
		}

		/// <summary>
		/// Gets or sets the Country
		/// </summary>
		[AuditTrail]
		public string CountryCode
		{
			get
			{
				return this._countryCode;
			}
			set
			{
				value = value.CleanString(DataElementType.AlphanumStrict);
				this.ChangeProperty("CountryCode", ref this._countryCode, this.FormatString(value, true, 3));
			}
		}

		/// <summary>
		/// Gets if the address object has a complete address 
		/// </summary>
		public bool HasCompleteAddress
		{
			get
			{
				// Only Street1, City, StateCode and PostalCode count. CountryCode, Street2 and
				// Location are ignored, and any complete address is also partial.
				return !string.IsNullOrEmpty(this._street1) &&
						!string.IsNullOrEmpty(this._city) &&
						!string.IsNullOrEmpty(this._stateCode) &&
						!string.IsNullOrEmpty(this._postalCode);
			}
		}

		/// <summary>
		/// Gets if the address object has a partial address 
		/// </summary>
		public bool HasPartialAddress
		{
			get
			{
				// True when at least one of the four fields is set. For example, only a City is
				// enough.
				return !string.IsNullOrEmpty(this._street1) ||
						!string.IsNullOrEmpty(this._city) ||
						!string.IsNullOrEmpty(this._stateCode) ||
						!string.IsNullOrEmpty(this._postalCode);
			}
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Copy the Address to a new Address object
		/// </summary>
		/// <returns>Returns a new Address object with copied address</returns>
		public Address Copy()
        {
            // ID and Location are not copied, so the copy has an empty ID and Location. The copied
            // values run through the setters again.
            return new Address
            {
                Street1 = this.Street1,
                Street2 = this.Street2,
                City = this.City,
                StateCode = this.StateCode,
                PostalCode = this.PostalCode,
                CountryCode = this.CountryCode
            };
        }

		/// <summary>
		/// Copy the source address into this address object
		/// </summary>
		/// <param name="sourceAddress"></param>
		public void CopyFrom(Address sourceAddress)
		{
			// A null source leaves this address unchanged. ID and Location are never touched.
			if (sourceAddress == null)
				return; 
				
			Street1 = sourceAddress.Street1; 
			Street2 = sourceAddress.Street2; 
			City = sourceAddress.City; 
			StateCode = sourceAddress.StateCode; 
			PostalCode = sourceAddress.PostalCode; 
			CountryCode = sourceAddress.CountryCode;
		}

		/// <summary>
		/// Determines whether an Address has the same attributes from another Address object
		/// </summary>
		/// <param name="obj">The Address object to compare with.</param>
		/// <returns>True if obj has the same attributes; otherwise, false</returns>
		public bool IsEquals(object obj)
		{
			// GetType equality means a subclass instance never equals an Address.
			if (obj == null || this.GetType() != obj.GetType())
				return false;

			Address address = (Address)obj;
            // Location is compared but ID is not. A Copy() of an address that has a Location is
            // therefore not IsEquals to its source.
            return Location.Equals(address.Location, StringComparison.OrdinalIgnoreCase)
                && Street1.Equals(address.Street1, StringComparison.OrdinalIgnoreCase) 
                && Street2.Equals(address.Street2, StringComparison.OrdinalIgnoreCase) 
                && City.Equals(address.City, StringComparison.OrdinalIgnoreCase) 
                && StateCode.Equals(address.StateCode, StringComparison.OrdinalIgnoreCase) 
                && PostalCode.Equals(address.PostalCode, StringComparison.OrdinalIgnoreCase) 
                && CountryCode.Equals(address.CountryCode, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Removes special characters from the address
		/// </summary>
		public void CleanAddress()
		{
			// Each field is reassigned through its setter, so it is cleaned again by the setter
			// after this call.
			Street1 = Street1.CleanString(DataElementType.Phone);
			Street2 = Street2.CleanString(DataElementType.Phone);
			City = City.CleanString(DataElementType.Phone);
			StateCode = StateCode.CleanString(DataElementType.Phone);
            PostalCode = PostalCode.CleanString(DataElementType.Phone);
			CountryCode = CountryCode.CleanString(DataElementType.AlphanumStrict);
		}

        /// <summary>
        /// Clear all the values of the address
        /// </summary>
        public void ClearAddress()
        {
            // ID keeps its value, and Location is reset along with the other fields.
            InitializeAddress();
        }

		#endregion
	}

	/// <summary>
	/// Collection of Address
	/// </summary>
	[Serializable()]
	public class Addresses : BaseObjectList<Address>
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of LorneLio Addresses
		/// </summary>
		public Addresses()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns true if one or more of the LorneLio addresses are dirty; otherwise, false
		/// </summary>
		public new bool IsDirty
		{ 
			// Declared with new, so code holding the collection as its base type reads the base
			// IsDirty instead. An empty collection reports false.
			get { return this.Any(x => x.IsDirty); }
			set 
			{
				// Sets the flag on every address in the collection.
				this.ToList()
                    .ForEach(x => x.IsDirty = value);
			}
		}

		/// <summary>
		/// Returns true if LorneLio all addresses are valid; otherwise, false
		/// </summary>
		public new bool IsValid
		{
			get
			{
				// All returns true on an empty collection, so no addresses counts as valid.
				return this.All(x => x.IsValid);
			}
		}


		#endregion

		#region Public Methods

		/// <summary>
		/// Ads the specific address object
		/// </summary>
		/// <param name="address">LorneLio Address object.</param>
		public void AddAddress(Address address)
		{
			// The duplicate check goes through Contains, which relies on Equals and not IsEquals.
			if(!this.Contains(address))
				this.Add(address);
		}

        /// <summary>
        /// Gets a specific address by Address Location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public Address GetAddressByLocation(string location)
        {
            // The match is case-insensitive ordinal, so "hq" finds "HQ". An address with a null
            // Location throws here.
            return this.SingleOrNull(x => x.Location.Equals(location, StringComparison.OrdinalIgnoreCase));
        }

		#endregion
	}
}
