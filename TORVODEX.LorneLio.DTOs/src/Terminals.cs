/*
 * Declares Terminals with no members; instances carry no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Terminals
    {
    }
}
