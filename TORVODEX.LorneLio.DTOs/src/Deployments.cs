/*
 * Declares Deployments with no members, so it stores nothing itself.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Deployments
    {
    }
}
