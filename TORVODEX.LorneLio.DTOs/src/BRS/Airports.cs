/*
 * A named List of Airport that adds no members to List<T>.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Airports : List<Airport>
    {
    }
}
