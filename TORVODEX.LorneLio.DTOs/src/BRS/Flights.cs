/*
 * A named List of the BRS Flight that adds no members.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Flights : List<Flight>
    {
    }
}
