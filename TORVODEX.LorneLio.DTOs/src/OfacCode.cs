/*
 * Declares OfacCode with no members; instances carry no code.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class OfacCode
    {
    }
}
