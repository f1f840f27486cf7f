/*
 * Holds values shared across the program: gender code lists, a default numeric value, date
 * offsets, hex color strings, regular-expression patterns, audit-trail tags and a weight
 * coefficient. Most members are const, so their values are copied into any calling code when it is
 * compiled. TimeDelimiter and LbsToKgsCoefficient are static fields instead, read at run time and
 * open to reassignment.
 */
namespace TORVODEX.Shared
{
    public class Constants
    {
        public const string EncryptionKey = "<encryption-key>";
        /// <summary>
        /// Three single-letter codes joined by commas; all of them are also accepted by
        /// REGEX_Gender_Mandatory.
        /// </summary>
        public const string MaleGenderDesignators = "M,U,X";
        public const string FemaleGenderDesignators = "F";
        public static string TimeDelimiter = ":";

        public const byte DefaultNumericValue = 0;

        #region DateTime Offsets
        public const int DateOfBirthOffset = -120;
        public const int TravelDocIssueOffset = -50;
        public const int TravelDocExpiryOffset = 100;
        #endregion DateTime Offsets

        #region Colors
        public const string DefaultColor = "#ebecef";
        public const string SuccessColor = "#50af00";
        public const string WarningColor = "#f57d00";
        public const string ErrorColor = "#cd4141";
        public const string GridGroupByRowForeColor = "#374141";
        public const string GridGroupByRowBackColor = "#DAE6EF";
        #endregion Colors

        #region Regex
        /// <summary>
        /// The *_Allowed values are bare character-class bodies with no brackets or anchors; for
        /// names they allow letters, apostrophe, hyphen and space (\x20).
        /// </summary>
        public const string REGEX_Name_Allowed = @"A-Za-z\'\-\x20";
        public const string REGEX_TelephoneNo_Allowed = @"0-9\(\)\-\+\x20";
        public const string REGEX_Email_Allowed = @"A-Za-z0-9\-\+\.\@\x5F";

        public const string REGEX_PNR_Optional = "^([a-zA-Z\\d]{0,6})$";
        public const string REGEX_RedressNo_Optional = @"^\w{0,13}$";
        public const string REGEX_SecurityNo_Optional = @"^\w{0,10}$";
        public const string REGEX_TravelerNo_Optional = @"^\w{0,25}$";
        /// <summary>
        /// Needs at least one letter and allows one apostrophe, hyphen or space only between runs
        /// of letters, so "O'Neil" matches but "Smith-" and "a  b" do not.
        /// </summary>
        public const string REGEX_LastName_Mandatory = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        public const string REGEX_FistName_Mandatory = @"^[a-zA-Z]+([\'\-\x20][a-zA-Z]+)*$";
        /// <summary>
        /// Same name pattern wrapped in an optional group, so an empty string also matches.
        /// </summary>
        public const string REGEX_MiddleName_Optional = @"^([a-zA-Z]+([\'\-\x20][a-zA-Z]+)*)?$";
        public const string REGEX_Gender_Mandatory = @"^(M|F|U|X)$";
        /// <summary>
        /// Only upper-case letters are listed here, unlike in the name patterns, so lower-case
        /// input fails.
        /// </summary>
        public const string REGEX_Street_Optional = @"^([A-Z\d\-\x20]{0,35})$";
        public const string REGEX_City_Optional = @"^([A-Z\-\x20]{0,35})$";
        public const string REGEX_PostalCode_Optional = @"^([A-Z\d\x20]{0,17})$";
        public const string REGEX_AirportIATA_Mandatory = @"^([a-zA-Z]{3})$";
        public const string REGEX_TravelDocNo_Optional = @"^([A-Z\d]{0,35})$";
        /// <summary>
        /// Allows one or two digits and then an optional letter from A to M: "12C" and "7" match,
        /// "123" does not.
        /// </summary>
        public const string REGEX_SeatNo_Mandatory = "^(\\d{1,2}[A-M]?)$";
        /// <summary>
        /// Allows an optional prefix of digits with a plus sign or parentheses, then 6 to 20
        /// digits, hyphens, parentheses or spaces; "(+1) 555-0100" matches.
        /// </summary>
        public const string REGEX_TelephoneNo_Mandatory = "^(\\(?\\+?\\d*\\)?)?[\\d\\-\\(\\)\\x20]{6,20}$";
        public const string REGEX_Email_Mandatory = "^(\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)$";

        public const string AuditTrail_Hidden_StartTag = "<hidden_tag>";
        public const string AuditTrail_Hidden_EndTag = "</hidden_tag>";
        /// <summary>
        /// Repeats the two tag strings literally, so changing either tag constant means editing
        /// this pattern too. The named groups Property and Value hold the captured word and its
        /// letter, digit or hyphen value.
        /// </summary>
        public const string REGEX_AuditTrail_Hidden_Tag = "<hidden_tag>(?<Property>\\w+)\\s*=\\s*(?<Value>[a-zA-Z\\d\\-]+)</hidden_tag>";
        #endregion Regex

        #region Weight
        /// <summary>
        /// Two-decimal value for pounds per kilogram, so dividing pounds by it gives kilograms:
        /// 22.046226218 / 2.2046226218 = 10.
        /// </summary>
        public static decimal LbsToKgsCoefficient = 2.2046226218M;
        #endregion
    }
}
