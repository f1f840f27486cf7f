/*
 * Filters flights by a case-insensitive substring of the combined carrier code and flight number,
 * so "y 12" matches "XY 123", and returns a new Flights list.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Flights : List<ViewModels.Flight>
    {
        public Flights FilterBySearchString(string searchString)
        {
            string lowercaseString = searchString.ToLower();

            var predicate = this.Where(x => x.CarrierCodeAndFlightNo.ToLower().Contains(lowercaseString));
            var result = new Flights();
            foreach (var flight in predicate)
            {
                result.Add(flight);
            }

            return result;
        }
    }
}
