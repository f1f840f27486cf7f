/*
 * Says what kind of record owns a travel document, from reservations and passengers to crew,
 * employees and faces.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum TravelDocumentOwnerType
    {
        NotSet = 0,
        Reservation = 1,
        Passenger = 2,
        Crew = 3,      
        MCL = 4,
        GatePass = 5,
        Employee = 6,
        KnownTraveler = 7,
        Face = 8
    }
}
