/*
 * Sorts travel documents into groups for a Timatic check, several under short codes whose
 * descriptions give the readable names.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticTravelDocGroup
    {
        [EnumDescription("")]
        NotSet = 0,

        /// <summary>
        /// The short-coded members N, D, AR, SR and MS are spelled out only by their descriptions;
        /// for example, D reads as Government Duty Passports.
        /// </summary>
        [EnumDescription("Normal Passport")]
        N = 1,

        [EnumDescription("Government Duty Passports")]
        D = 2,

        [EnumDescription("Alien Residents")]
        AR = 3,

        [EnumDescription("Stateless and Refugees")]
        SR = 4,

        [EnumDescription("Airline Crew")]
        AirlineCrew = 5,

        [EnumDescription("Military")]
        Military = 6,

        [EnumDescription("Merchant Seamen")]
        MS = 7,

        [EnumDescription("Other")]
        Other = 8
    }
}
