/*
 * An empty Carrier class in the MQ namespace with no members.
 */
namespace TORVODEX.LorneLio.DTOs.MQ
{
    public class Carrier
    {
    }
}
