using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Filters;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class PassengerTravelCategories : BaseObjectList<PassengerTravelCategory>
    {
        #region Constructors

        public PassengerTravelCategories() { }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns the PassengerTravelCategory matching the specified ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PassengerTravelCategory GetPassengerTravelCategoryByID(Guid id)
        {
            // Uses the shared SingleOrNull helper for ID lookup. The code lookup below takes the
            // first case-insensitive match instead.
            return this.SingleOrNull(x => x.ID.Equals(id));
        }

        /// <summary>
        /// Returns the PassengerTravelCategory that matches the specifed code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public PassengerTravelCategory GetPassengerTravelCategoryByCode(string code)
        {
            // Compares without regard to case, and inactive categories can also match. A null Code
            // on an item would throw here.
            return (from x in this
                    where x.Code.Equals(code, StringComparison.OrdinalIgnoreCase)
                    select x).FirstOrDefault();
        }

        /// <summary>
        /// Returns the ID of the PassengerTravelCategory that matches the specifed code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Guid GetPassengerTravelCategoryIDByCode(string code)
        {
            PassengerTravelCategory travelCategory = this.GetPassengerTravelCategoryByCode(code);

            // Guid.Empty stands for "not found", which is the same value a new, unsaved category
            // has as its ID.
            return travelCategory == null ? Guid.Empty : travelCategory.ID;
        }

        /// <summary>
        /// Returns all of the active PassengerTravelCategories in this collection.
        /// </summary>
        /// <returns></returns>
        public PassengerTravelCategories GetActivePassengerTravelCategories()
        {
            return (from x in this
                    where x.IsActive == true
                    select x).ToObjectList<PassengerTravelCategory, PassengerTravelCategories>();
        }

        /// <summary>
        /// Returns a List<string> containing the Code of all the active PassengerTravelCategories in this collection.
        /// </summary>
        /// <returns></returns>
        public List<string> GetActivePassengerTravelCategoryCodes()
        {
            return (from x in this
                    where x.IsActive == true
                    select x.Code).Distinct().ToList();
        }

        /// <summary>
        /// Returns all of the PassengerTravelCategories that match the specified route.
        /// </summary>
        /// <param name="originCountryCode"></param>
        /// <param name="destinationCountryCode"></param>
        /// <returns></returns>
        public PassengerTravelCategories GetPassengerTravelCategoriesByFlightRouting(string originCountryCode, string destinationCountryCode)
        {
            // An empty origin or destination on a category acts as a wildcard. For example, a
            // category with origin "USA" and no destination matches every route that starts in
            // "USA". Only active categories are returned.
            return (from x in this
                    where x.IsActive == true
                       && (string.IsNullOrEmpty(x.OriginCountryCode) || x.OriginCountryCode.Equals(originCountryCode, StringComparison.OrdinalIgnoreCase))
                       && (string.IsNullOrEmpty(x.DestinationCountryCode) || x.DestinationCountryCode.Equals(destinationCountryCode, StringComparison.OrdinalIgnoreCase))
                    select x).ToObjectList<PassengerTravelCategory, PassengerTravelCategories>();
        }

        #endregion
    }
}
