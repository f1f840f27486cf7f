/*
 * Keeps crew report items as a list and offers three filtered views of them. Each view builds a
 * new CrewMemberReportList on every read, holding the same item objects as this list. Active and
 * no-show split the items by IsDeleted. The general-declaration view also drops NODISPLAY and
 * orders by status.
 */
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class CrewMemberReportList : List<CrewMemberReportItem>
    {
        public CrewMemberReportList()
        {
        }

        /// <summary>
        /// Recomputed on each access, so changes to this list or to an item's IsDeleted show up on
        /// the next read.
        /// </summary>
        public CrewMemberReportList GetActiveCrewMembers
        {
            get
            {
                CrewMemberReportList crewMembers = new CrewMemberReportList();
                foreach (var crewItem in this)
                {
                    if (!crewItem.IsDeleted)
                        crewMembers.Add(crewItem);
                }
                return crewMembers;
            }
        }
        
        public CrewMemberReportList GetGendecCrewMembers
        {
            get
            {
                CrewMemberReportList crewMembers = new CrewMemberReportList();
                // Ordering uses the enum's underlying values. OrderBy is stable, so crew with
                // equal status keep their order from this list.
                foreach (var crewItem in this.OrderBy(x => x.StatusOnBoard).ToList())
                {
                    if (!crewItem.IsDeleted && crewItem.StatusOnBoard != CrewStatusOnBoard.NODISPLAY)
                        crewMembers.Add(crewItem);
                }
                return crewMembers;
            }
        }

        /// <summary>
        /// Returns exactly the items that GetActiveCrewMembers leaves out, so the two views
        /// together cover every item.
        /// </summary>
        public CrewMemberReportList GetNoShowCrewMembers
        {
            get
            {
                CrewMemberReportList crewMembers = new CrewMemberReportList();
                foreach (var crewItem in this)
                {
                    if (crewItem.IsDeleted)
                        crewMembers.Add(crewItem);
                }
                return crewMembers;
            }
        }
    }
}
