/*
 * Narrows a list of containers to those whose Number contains the search text, ignoring case, and
 * returns them in their original order as a new BagContainers.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagContainers : List<ViewModels.BagContainer>
    {
        public BagContainers FilterBySearchString(string searchString)
        {
            string lowercaseString = searchString.ToLower();

            // searchString and every Number must be non-null; an empty search keeps all
            // containers.
            var predicate = this.Where(x => x.Number.ToLower().Contains(lowercaseString));
            var result = new BagContainers();
            foreach (var bagContainer in predicate)
            {
                result.Add(bagContainer);
            }
            
            return result;
        }
    }
}
