/*
 * Keeps ReportConfig objects unique by ID when they are added through its add methods, and answers
 * membership and lookup by ID.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A typed list of <see cref="ReportConfig" /> business objects.
    /// </summary>
    public class ReportConfigs : BaseObjectList<ReportConfig>
    {

        #region CollectionBase Overrides
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportConfigs" /> class.
        /// </summary>
        public ReportConfigs()
        {
        }

        #endregion
        
        #region Add Functions

        /// <summary>
        /// Linear scan. A config whose ID is already present is skipped silently, so the first one
        /// added with that ID wins.
        /// </summary>
        public void AddReportConfig(ReportConfig reportConfig)
        {
            if (!(from x in this where x.ID.Equals(reportConfig.ID) select x).Any())
            {
                Add(reportConfig);
            }
        }

        /// <summary>
        /// Goes through AddReportConfig for each item, so it drops duplicates both against this
        /// list and within the source list.
        /// </summary>
        public void AddReportConfigs(ReportConfigs reportConfigs)
        {
            foreach (var reportConfig in reportConfigs)
            {
                AddReportConfig(reportConfig);
            }
        }
        #endregion

        #region HasItem

        public bool HasConfig(Guid configID)
        {
            return (from x in this where x.ID.Equals(configID) select x).Any();
        }

        #endregion

        #region Find Functions

        public ReportConfig GetReportConfigByID(Guid id)
        {
            // Relies on SingleOrNull. IDs are kept unique only for items added through
            // AddReportConfig, not through the inherited Add.
            return this.SingleOrNull(x => x.ID.Equals(id));
        }

        #endregion
    }
}
