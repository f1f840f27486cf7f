/*
 * An empty class: it declares no properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CrewMember
    {
    }
}
