/*
 * Holds State objects and looks them up by country code or two-letter code, with both comparisons
 * ignoring case.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class States : BaseObjectList<State>
    {
        public States() : base() { }

        public void AddState(State state)
        {
            // Appends without checking for duplicates or null.
            Add(state);
        }

        public States GetStatesByCountry(string countryCode)
        {
            return this.Where(x => x.CountryCode.Equals(countryCode, StringComparison.OrdinalIgnoreCase)).ToObjectList<State, States>();
        }

        public State GetStateByTwoLetterCode(string twoLetterCode)
        {
            // Returns the first match in list order, or null when none matches.
            return this.FirstOrDefault(x => x.TwoLetterCode.Equals(twoLetterCode, StringComparison.OrdinalIgnoreCase));
        }
    }
}
