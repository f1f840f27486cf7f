/*
 * Boarding result: Boarded/UnBoarded at 1–2, and Deny and Caution at 3–4.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BoardingStatus
    {
        NotSet = 0,

        Boarded = 1,
        UnBoarded = 2,

        Deny = 3,
        Caution = 4
    }
}
