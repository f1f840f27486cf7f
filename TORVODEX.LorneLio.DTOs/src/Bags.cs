/*
 * A named List of Bag that adds no members to List<T>.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs
{
    public class Bags : List<Bag>
    {
    }
}
