/*
 * An empty class: it declares no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Agreement
    {
    }
}
