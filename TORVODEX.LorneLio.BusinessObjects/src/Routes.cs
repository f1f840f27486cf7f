/*
 * A list of Route items that exposes the distinct route IDs and the distinct route group IDs it
 * contains. Both are built as new lists on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Routes : BaseObjectList<Route>
    {
        #region Constructors
        public Routes() { }
        #endregion

        #region Public Properties
        public List<Guid> RouteIDs
        {
            get
            {
                return this
                    .Select(x => x.ID)
                    .Distinct()
                    .ToList<Guid>();
            }
        }

        /// <summary>
        /// Duplicates collapse, so three routes spread over two groups yield two IDs.
        /// </summary>
        public List<Guid> RouteGroupIDs
        {
            get
            {
                return this
                    .Select(x => x.RouteGroupID)
                    .Distinct()
                    .ToList<Guid>();
            }
        }
        #endregion
    }
}
