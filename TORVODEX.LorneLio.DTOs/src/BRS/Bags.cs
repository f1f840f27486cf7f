/*
 * A named List of the BRS Bag that adds no members.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Bags : List<Bag>
    {
    }
}
