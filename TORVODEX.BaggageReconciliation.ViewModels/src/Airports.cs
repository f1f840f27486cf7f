/*
 * Narrows a list of airports by a case-insensitive substring match and returns the matches as a
 * new Airports list.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Airports : List<ViewModels.Airport>
    {
        public Airports FilterBySearchString(string searchString)
        {
            string lowercaseString = searchString.ToLower();

            // Matches on IATA only, not AirportName; an empty search string keeps every airport,
            // and searchString must not be null.
            var predicate = this.Where(x => x.IATA.ToLower().Contains(lowercaseString));
            var result = new Airports();
            foreach (var airport in predicate)
            {
                result.Add(airport);
            }

            return result;
        }
    }
}
