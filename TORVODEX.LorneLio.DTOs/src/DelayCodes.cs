/*
 * Declares DelayCodes with no members; instances hold no codes themselves.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class DelayCodes
    {
    }
}
