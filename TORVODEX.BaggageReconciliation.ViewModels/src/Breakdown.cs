/*
 * Counts bags of each kind for one tracking status, with the header text taken from that status's
 * description.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Breakdown
    {
        public BagTrackingStatus TrackingStatus { get; set; }
        public string HeaderTitle { get { return TrackingStatus.GetDescription(); } }
        public int CheckedBagsCount { get; set; }
        public int CrewBagsCount { get; set; }
        public int RushBagsCount { get; set; }
        public int ComatBagsCount { get; set; }
        public int ComailBagsCount { get; set; }
        public int MiscellaneousBagsCount
        {
            get
            {
                // Sums crew, rush, Comat and Comail only, leaving out checked, priority and gate
                // bags, e.g. 1+2+0+3 gives 6.
                return this.CrewBagsCount + this.RushBagsCount + this.ComatBagsCount + this.ComailBagsCount;
            }
        }
        public int PriorityBagsCount { get; set; }
        public int GateBagsCount { get; set; }
    }
}
