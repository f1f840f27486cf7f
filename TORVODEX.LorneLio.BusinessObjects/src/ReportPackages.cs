/*
 * Holds report packages, kept unique by ID when added through AddReportPackage, with lookup by ID
 * and a filter for active packages.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A typed list of <see cref="ReportPackage" /> business objects.
    /// </summary>
    public class ReportPackages : BaseObjectList<ReportPackage>
    {

        #region CollectionBase Overrides
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportPackages" /> class.
        /// </summary>
        public ReportPackages()
        {
        }

        #endregion
        
        #region Add Functions

        public void AddReportPackage(ReportPackage reportPackage)
        {
            // Skips a package whose ID is already present, so the first one added with that ID
            // wins.
            if (!(from x in this where x.ID.Equals(reportPackage.ID) select x).Any())
            {
                Add(reportPackage);
            }
        }

        #endregion

        #region HasItem

        public bool HasPackage(Guid packageID)
        {
            return (from x in this where x.ID.Equals(packageID) select x).Any();
        }

        #endregion

        #region Find Functions

        public ReportPackage GetReportPackageByID(Guid id)
        {
            // Relies on SingleOrNull. IDs are unique only if items came in through
            // AddReportPackage.
            return this.SingleOrNull(x => x.ID.Equals(id));
        }

        public ReportPackages GetActiveReportPackages()
        {
            // Builds a new ReportPackages from the packages whose IsActive is true; this list is
            // left unchanged.
            return (from x in this where x.IsActive select x).ToObjectList<ReportPackage,ReportPackages>();
        }
        #endregion
    }
}
