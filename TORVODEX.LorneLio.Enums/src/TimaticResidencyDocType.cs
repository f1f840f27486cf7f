/*
 * Lists the residency documents a traveller may hold for a Timatic check, each paired with a
 * description naming the document in readable form.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TimaticResidencyDocType
    {
        [EnumDescription("")]
        NotSet = 0,

        /// <summary>
        /// The description keeps the hyphen in I-551, which the member name drops because
        /// identifiers cannot contain one.
        /// </summary>
        [EnumDescription("Permanent Resident/Resident Alien Card (Form I-551)")]
        PermanentResidentResidentAlienCardFormI551 = 1,

        [EnumDescription("Alien's Passport")]
        AliensPassport = 2,

        [EnumDescription("Residence Permit")]
        ResidencePermit = 3,

        [EnumDescription("Re-entry Permit")]
        ReentryPermit = 4
    }
}
