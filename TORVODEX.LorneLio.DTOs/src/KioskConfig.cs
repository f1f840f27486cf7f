/*
 * Declares KioskConfig as an empty class with no settings.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class KioskConfig
    {
    }
}
