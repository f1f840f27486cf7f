/*
 * An empty class; unlike the list types here, it derives from nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftBodyTemplates
    {
    }
}
