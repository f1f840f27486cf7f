/*
 * REST body kinds whose descriptions are MIME content-type strings, with text/plain at zero as the
 * default.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RestBodyType
    {
        [EnumDescription("text/plain")]
        TextPlain = 0,
        [EnumDescription("application/json")]
        JSON,
        [EnumDescription("application/javascript")]
        Javascript,
        [EnumDescription("application/xml")]
        XML
    }
}
