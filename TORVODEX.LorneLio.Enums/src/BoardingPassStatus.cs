/*
 * Boarding pass state. Issued is 0, so it is the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BoardingPassStatus
    {
        Issued = 0,
        NotIssued = 1,
        Unknown = 2
    }
}
