/*
 * Holds a list of Country entries and finds them by name, by two-letter code or by three-letter
 * code. Each lookup returns the first match in list order, or null, and the string-returning
 * wrappers turn a null result into an empty string. Two further methods build new, sorted
 * Countries lists: one with a single entry per security-rule entity, and one that adds a
 * representative entry for each union.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Countries : TORVODEX.Shared.BOs.BaseObjectList<Country>
    {
        public Countries() : base() { }

        public void AddCountry(Country country)
        {
            base.Add(country);
        }

        /// <summary>
        /// Tries an exact case-insensitive name match first, then falls back to the first country
        /// whose upper-cased name contains the upper-cased input. For example, a partial name
        /// matches whichever containing entry comes first. A hit whose ThreeLetterCode is exactly
        /// "D" is swapped for the "DEU" entry, which may be null if the list has none.
        /// </summary>
        public Country GetCountryByName(string countryName)
        {
            Country  country = this.FirstOrDefault(x => x.CountryName.Equals(countryName, StringComparison.OrdinalIgnoreCase));
            if (country == null)
            {
                country = this.FirstOrDefault(x => x.CountryName.ToUpperInvariant().Contains(countryName.ToUpperInvariant()));
            }
            if ((country) != null && (country.ThreeLetterCode == "D"))
            {
                country = GetCountryByThreeLetterCode("DEU");
            }
            return country;
        }

        public Country GetCountryByThreeLetterCode(string threeLetterCode)
        {
            return this.FirstOrDefault(x => x.ThreeLetterCode.Equals(threeLetterCode, StringComparison.OrdinalIgnoreCase));
        }

        public Country GetCountryByTwoLetterCode(string twoLetterCode)
        {
            return this.FirstOrDefault(x => x.TwoLetterCode.Equals(twoLetterCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Resolves the name through GetCountryByName, so its partial matching and "D" substitution
        /// apply here too.
        /// </summary>
        public string GetThreeLetterCodeByName(string countryName)
        {
            Country c = GetCountryByName(countryName);
            if (c != null)
            {
                return c.ThreeLetterCode;
            }
            return string.Empty;
        }

        public string GetThreeLetterCodeByTwoLetterCode(string twoLetterCode)
        {
            Country c = GetCountryByTwoLetterCode(twoLetterCode);
            if (c != null)
            {
                return c.ThreeLetterCode;
            }
            return string.Empty;
        }

        public string GetTwoLetterCodeByThreeLetterCode(string threeLetterCode)
        {
            Country c = GetCountryByThreeLetterCode(threeLetterCode);
            if (c != null)
            {
                return c.TwoLetterCode;
            }
            return string.Empty;
        }

        /// <summary>
        /// Keeps only the first country met for each distinct SecurityRuleCountryEntityValue, so
        /// list order decides which entry represents a value. The result is then sorted by
        /// description.
        /// </summary>
        public Countries GetSecurityRuleCountries()
        {
            Countries list = new Countries();

            foreach (Country country in this)
            {
                if (!list.Any(x => x.SecurityRuleCountryEntityValue.Equals(country.SecurityRuleCountryEntityValue)))
                {
                    list.Add(country);
                }
            }
            
            // OrderBy yields a plain sequence, and ToObjectList turns it back into a Countries
            // instance.
            list = list.OrderBy(x => x.SecurityRuleCountryEntityDescription).ToObjectList<Country, Countries>();

            return list;
        }

        public Countries GetCountriesAndUnions()
        {
            Countries unionCountries = null;
            // The Union clearing below acts on this cloned list, not on the source list's entries.
            Countries countriesAndUnions = this.Clone();

            // ToList forces the lambda to run. Without it the deferred Select would never run, and
            // no Union would be cleared.
            countriesAndUnions.Select(x =>
            {
                x.Union = string.Empty;
                return x;
            }).ToList();

            // Picks the first country of each distinct non-empty Union value, taken from this
            // list.
            unionCountries = this.Where(x => !string.IsNullOrEmpty(x.Union))
                            .GroupBy(x => x.Union)
                            .Select(x => x.First()).ToObjectList<Country, Countries>();

            countriesAndUnions.AddRange(unionCountries);

            countriesAndUnions = countriesAndUnions.OrderBy(x => x.SecurityRuleCountryEntityDescription).ToObjectList<Country, Countries>();

            return countriesAndUnions;
        }
    }
}
