/*
 * Outcome codes for an authentication check, each stored with an explicit number.
 */
namespace TORVODEX.Shared.Enums
{
    public enum AuthenticationResult
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("PASSED")]
        Passed = 1,
        [EnumDescription("FAILED")]
        Failed = 2,
        [EnumDescription("UNKNOWN")]
        Unknown = 3,
        [EnumDescription("SKIPPED")]
        Skipped = 4,
        [EnumDescription("CAUTION")]
        Caution = 5,
        [EnumDescription("ATTENTION")]
        Attention = 6,
        /// <summary>
        /// This member and those after it carry no description, so GetDescription returns the
        /// member name, such as "HighSeverityAlert".
        /// </summary>
        HighSeverityAlert = 7,
        LowAlert = 8,
        MediumAlert = 9,
        NoAlert = 10,
        NotApplicable = 11,
        SevereAlert = 12
    }
}
