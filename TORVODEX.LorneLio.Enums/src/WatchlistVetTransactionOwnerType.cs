/*
 * Kind of person a watchlist vet transaction belongs to, from passengers and crew to employees.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum WatchlistVetTransactionOwnerType
    {
        NotSet = 0,
        Passenger = 1,
        Crew = 2,
        MasterCrew = 3,
        Employee = 4
    }
}
