/*
 * External interface kinds, numbered 1 to 24 without gaps, with NotSet at 0 carrying EnumIgnore.
 * Members up to 19 put the description on its own line above the member, 20–23 put it on the same
 * line, and the last member has none.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApiInterfaceType
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumDescription("LorneLio")]
        LorneLio = 1,
        [EnumDescription("AeroCRS")]
        AeroCRS = 2,
        [EnumDescription("AeroData")]
        AeroData = 3,
        /// <summary>
        /// This description spells out the abbreviated name, while most others repeat the member
        /// name.
        /// </summary>
        [EnumDescription("Automated Systems in Aircraft Performance")]
        ASAP = 4,
        [EnumDescription("Blue One")]
        BlueOne = 5,
        [EnumDescription("Bravo")]
        Bravo = 6,
        [EnumDescription("Darwin")]
        Darwin = 7,
        [EnumDescription("eFlite")]
        eFlite = 8,
        [EnumDescription("IATA OneOrder")]
        IataOneOrder = 9,
        [EnumDescription("InteliSys")]
        InteliSys = 10,
        [EnumDescription("KIU")]
        KIU = 11,
        [EnumDescription("Luggage Logistics")]
        LuggageLogistics = 12,
        [EnumDescription("SkedFlex")]
        SkedFlex = 13,
        [EnumDescription("Sunwing")]
        Sunwing = 14,
        [EnumDescription("AspSMS")]
        AspSMS = 15,
        [EnumDescription("Segment")]
        Segment = 16,
        [EnumDescription("Twilio")]
        Twilio = 17,
        [EnumDescription("LorneLio Notifications")]
        LorneLioNotifications = 18,
        [EnumDescription("Ingenico Travel Hub")]
        IngenicoTravelHub = 19,
        /// <summary>
        /// Descriptions from here through 22 add an "API" suffix to the name.
        /// </summary>
        [EnumDescription("Avelo API")] Avelo = 20,
        [EnumDescription("IBS API")] IBS = 21,
        [EnumDescription("mPhasis API")] mPhasis = 22,
        [EnumDescription("NavBlue")] NavBlue = 23,
        ChoicePrime = 24
    }
}
