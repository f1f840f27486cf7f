/*
 * An empty class, not a list of Token, with no members.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Tokens
    {
    }
}
