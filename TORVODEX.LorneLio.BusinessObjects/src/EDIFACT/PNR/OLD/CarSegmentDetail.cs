/*
 * Holds a car rate with its type and period as an XML-serializable EdifactBase object, and IsValid
 * checks only RateType against the two-to-three character alphanumeric pattern.
 */
using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for CarSegmentDetail.
	/// </summary>
	#region CarSegmentDetail
	public class CarSegmentDetail : EdifactBase
	{
		const string REGEX_RateType = @"^([a-zA-Z0-9]{2,3})$";
		#region Private Data
		Guid _id;
		decimal _rate;
		string _rateType;
		string _ratePeriod;
		#endregion
		#region Constructors
		public CarSegmentDetail():base()
		{
			_rateType = string.Empty;
			_ratePeriod = string.Empty;
		}
		#endregion
		#region Validation

		public override bool IsValid()
		{
            bool isValid = true;
			_validationErrors.Clear();

            if (!Regex.IsMatch(RateType, REGEX_RateType))
            {
                _validationErrors.Add("Invalid ID format");
                isValid = false;
            }
			return isValid;
		}
		#endregion
		#region public Properties
		[XmlElement(ElementName="ID")]
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}


		/// <summary>
		/// Rate is exposed as text over a decimal field: the setter parses with Convert.ToDecimal
		/// and the getter formats with ToString, both under the current culture. Decimal keeps
		/// trailing zeros, so "12.50" reads back as "12.50". A null value becomes 0, and
		/// non-numeric text throws FormatException.
		/// </summary>
		[XmlElement(ElementName="Rate")]
		public string Rate
		{
			get { return _rate.ToString(); }
			set { _rate =Convert.ToDecimal(value); }
		}


        [XmlElement(ElementName="RateType")]
        public string RateType
        {
            get { return _rateType; }
            set { _rateType = value; }
        }


        [XmlElement(ElementName="RatePeriod")]
        public string RatePeriod
        {
            get { return _ratePeriod; }
            set { _ratePeriod = value; }
        }
		#endregion
	}
	#endregion
}
