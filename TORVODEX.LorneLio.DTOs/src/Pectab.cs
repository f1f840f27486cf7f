/*
 * Declares Pectab with no members, so instances carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Pectab
    {
    }
}
