/*
 * List of flight remarks that can also count the ones not marked deleted.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class FlightRemarks : BaseObjectList<FlightRemark>
    {
        #region Constructors
        public FlightRemarks()
            : base()
        {
        }
        #endregion Constructors

        #region Public Methods
        public int ActiveRecordsCount()
        {
            // Counts remarks whose IsDeleted is false, e.g. three remarks with one deleted gives
            // 2; an empty list gives 0.
            return this.Where(x => x.IsDeleted == false).Count();
        }
        #endregion Public Methods
    }
}
