/*
 * Outcome of vetting a traveller, from cleared or inhibited to error or warning states.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum VetResult
    {
        /// <summary>
        /// NotSet is -1 and Cleared is 0, so a field left at its default value reads as Cleared
        /// rather than NotSet unless it is set explicitly.
        /// </summary>
        [EnumDescription("")]
        NotSet = -1,

        [EnumDescription("Cleared")]
        Cleared = 0,

        [EnumDescription("Inhibited")]
        Inhibited = 1,

        [EnumDescription("Selectee")]
        Selectee = 2,

        [EnumDescription("Known Traveler")]
        Known = 3,

        [EnumDescription("Insufficient Data")]
        Insufficient = 4,
        /// <summary>
        /// The members from Blocked onward carry no description attribute.
        /// </summary>
        Blocked = 5,
        Error = 6,
        Invalid = 7,
        Manual = 8,
        NoData = 9,
        Not_Eligible = 10,
        Prevent = 11,
        TsaPreCheck = 12,
        Warning = 13
    }
}
