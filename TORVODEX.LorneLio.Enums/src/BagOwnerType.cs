/*
 * Bag owners: reservation, passenger and crew at 1–3, and others from 10. Only 1–3 and 10–12 carry
 * descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagOwnerType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Reservation")]
        Reservation = 1,
        [EnumDescription("Passenger")]
        Passenger = 2,
        [EnumDescription("Crew")]
        Crew = 3,

        /// <summary>
        /// Rush, Comat and Comail are 10–12 here but bit values 8, 16 and 32 in BagCategory, so
        /// converting between the two needs a mapping, not a cast.
        /// </summary>
        [EnumDescription("Rush")]
        Rush = 10,
        [EnumDescription("Comat")]
        Comat = 11,
        [EnumDescription("Comail")]
        Comail = 12,
        AgentBag = 13,
        CheckIn = 14,
        Connecting = 15,
        CrewBaggageAccompanying = 16,
        Fixed = 17,
        FlightCabinCrewBag = 18,
        Infant = 19,
        MailSack = 20,
        Miscellaneous = 21,
        MiscellaneousPassenger = 22,
        Mishandled = 23,
        PassengerUnaccompanied = 24,
        Staff = 25,
        TLBTemporaryBag = 26,
        Transfer = 27,
        Valet = 28
    }
}
