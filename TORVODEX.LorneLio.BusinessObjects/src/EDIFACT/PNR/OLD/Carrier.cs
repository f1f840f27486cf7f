/*
 * Describes a carrier by integer ID, code and name as an XML-serializable EdifactBase object;
 * IsValid accepts the Code only when it is two or three letters or digits.
 */
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	/// <summary>
	/// Summary description for Carrier.
	/// </summary>
	#region Carrier
	public class Carrier : EdifactBase
	{
		const string REGEX_Code = @"^([a-zA-Z0-9]{2,3})$";
		#region Private Data
		int _id;
		string _code;
		string _name;
		#endregion
		#region Constructors
		public Carrier():base()
		{
			_code = string.Empty;
			_name = string.Empty;
		}
		#endregion
		#region Validation

		/// <summary>
		/// Clears earlier errors before checking, so the list reflects only this call; a new
		/// Carrier has an empty Code and fails until a value such as "K9" is set.
		/// </summary>
		public override bool IsValid()
		{
            bool isValid = true;
			_validationErrors.Clear();

            if (!Regex.IsMatch(Code, REGEX_Code))
            {
                _validationErrors.Add("Invalid ID format");
                isValid = false;
            }
			return isValid;
		}
		#endregion
		#region public Properties
		[XmlElement(ElementName="ID")]
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}


        [XmlElement(ElementName="Code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }


        [XmlElement(ElementName="Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
		#endregion
	}
	#endregion
}
