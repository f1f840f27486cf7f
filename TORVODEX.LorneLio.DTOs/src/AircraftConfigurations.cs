/*
 * A named List of AircraftConfiguration that adds no members to List<T>.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs
{
    public class AircraftConfigurations : List<AircraftConfiguration>
    {
    }
}
