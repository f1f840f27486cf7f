using System;
using System.Linq;
using System.Xml.Serialization;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a Collection of Flight Milestones.
    /// </summary>
    [Serializable]
    public class FlightMilestones : BaseObjectList<FlightMilestone>
    {
        #region Public Methods
        /// <summary>
        /// Returns a grouped collection of flight milestones.
        /// Currently only 'Other' milestones are grouped by Description.
        /// </summary>
        /// <returns>FlightMilestones object with a logical grouping.</returns>
        public FlightMilestones GetGroupedFlightMilestones()
        {
            // Each group is a new milestone, so widening a group's time span never alters this
            // collection; standard milestones are kept as they are and never widened.
            FlightMilestones result = new FlightMilestones();
            foreach (FlightMilestone milestone in this)
            {
                // Groups are matched on description only, so 'Other' milestones from different
                // flights or segments with the same description merge into one group.
                FlightMilestone gm = result.FirstOrDefault(x => x.MilestoneType == FlightMilestoneType.Other && x.MilestoneDescription == 
                    milestone.MilestoneDescription);
                if (milestone.MilestoneType == FlightMilestoneType.Other)
                {
                    if (gm == null)
                    {
                        FlightMilestone fmNew = new FlightMilestone();
                        fmNew.MilestoneType = milestone.MilestoneType;
                        fmNew.MilestoneDescription = milestone.MilestoneDescription;
                        fmNew.MilestoneStartTimestamp = milestone.MilestoneStartTimestamp;
                        fmNew.MilestoneEndTimestamp = milestone.MilestoneEndTimestamp;
                        result.Add(fmNew);
                    }
                    else
                    {
                        // The group keeps the earliest start and latest end; comparisons with a
                        // null timestamp are false, so nulls never replace a value.
                        if (gm.MilestoneStartTimestamp > milestone.MilestoneStartTimestamp)
                            gm.MilestoneStartTimestamp = milestone.MilestoneStartTimestamp;
                        if (gm.MilestoneEndTimestamp < milestone.MilestoneEndTimestamp)
                            gm.MilestoneEndTimestamp = milestone.MilestoneEndTimestamp;
                    }
                }
                else
                {
                    result.Add(milestone);
                }
            }
            return result;
        }
        #endregion Public Methods
    }
}
