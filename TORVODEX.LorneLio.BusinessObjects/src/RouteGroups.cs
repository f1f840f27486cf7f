/*
 * A list of route groups with three services: a distinct list of group IDs, SetRoutes, which
 * splits a flat Routes list across groups by RouteGroupID, and a lookup of the group that owns an
 * airport pair. SetRoutes, or some other assignment of Routes, must run before the lookup can find
 * anything, because groups with null Routes are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class RouteGroups : BaseObjectList<RouteGroup>
    {
        #region Constructors
        public RouteGroups() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// The pair is tried as given and then reversed, so a search for (A, B) also finds a route
        /// stored as B-A. The first group in list order with a match decides the result, and null
        /// is returned when none matches.
        /// </summary>
        public RouteGroup GetRouteGroupByRoute(string airportIATA1, string airportIATA2)
        {
            RouteGroup rg = null;
            Route route = null;

            foreach (RouteGroup r in this)
            {
                if (r.Routes == null)
                    continue;

                route = r.Routes.SingleOrNull(x => x.AirportIATA1 == airportIATA1 && x.AirportIATA2 == airportIATA2);

                if (route == null)
                    route = r.Routes.SingleOrNull(x => x.AirportIATA1 == airportIATA2 && x.AirportIATA2 == airportIATA1);

                if (route != null)
                {
                    // The result is looked up again by route.RouteGroupID rather than taken from
                    // r. It is whichever group here first carries that ID, or null if no group has
                    // it.
                    rg = this.FirstOrDefault(x => x.ID == route.RouteGroupID);
                    break;
                }
            }

            return rg;
        }
        #endregion

        #region Public Properties
        public List<Guid> RouteGroupIDs
        {
            get
            {
                return this
                    .Select(x => x.ID)
                    .Distinct()
                    .ToList<Guid>();
            }
        }
        #endregion

        #region Public Methods
        public void SetRoutes(Routes routes)
        {
            // A null or empty routes list leaves every group's Routes untouched.
            if (routes != null && routes.Count > 0)
                foreach (RouteGroup routeGroup in this)
                {
                    // Each group's Routes is replaced with only the routes whose RouteGroupID
                    // equals that group's ID.
                    routeGroup.Routes = routes
                                        .Where(x => x.RouteGroupID.Equals(routeGroup.ID))
                                        .ToObjectList<Route, Routes>();
                }
        }
        #endregion
    }
}
