/*
 * Audit subjects, with System at 0 as the default. Numbering skips 9, so Bag is 10 and the rest
 * run to 14.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum AuditType
    {
        System = 0,
        Flight = 1,
        Passenger = 2,
        Crew = 3,
        MCL = 4,
        Watchlist = 5,
        GatePass = 6,
        Blacklist = 7,
        Maintenance = 8,
        Bag = 10,
        Employee = 11,
        Reservation = 12,
        KnownTraveler = 13,
        PassengerRegistration = 14
    }
}
