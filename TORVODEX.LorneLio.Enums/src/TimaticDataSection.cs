/*
 * Lists which sections a Timatic request can ask for. The combined members' descriptions join the
 * single section names with commas and no spaces, for example Passport,Visa,Health.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticDataSection
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Passport,Visa,Health")]
        PassportVisaHealth = 1,

        [EnumDescription("Passport,Visa")]
        PassportVisa = 2,

        [EnumDescription("Passport")]
        Passport = 3,

        [EnumDescription("Visa")]
        Visa = 4,

        [EnumDescription("Health")]
        Health = 5,

        [EnumDescription("All")]
        All = 6
    }
}
