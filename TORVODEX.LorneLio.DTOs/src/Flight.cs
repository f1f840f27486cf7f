/*
 * An empty class; the BRS namespace's Flight holds the flight fields.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Flight
    {
    }
}
