/*
 * Pairs a BagCategory flags value with a BagTrackingStatus for one bag load breakdown.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagLoadBreakdownCategory
    {
        public BagCategory BagCategory { get; set; }
        public BagTrackingStatus BagTrackingStatus { get; set; }
    }
}
