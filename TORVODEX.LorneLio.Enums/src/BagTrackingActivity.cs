/*
 * Bag tracking events, numbered with gaps (6–9 and 11 are unused). BagDropInducted is described as
 * "SSBD Inducted".
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagTrackingActivity
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Checked-In")]
        CheckedIn = 1,
        [EnumDescription("Sorted")]
        Sorted = 2,
        /// <summary>
        /// Loaded is 3 here but 5 in BagTrackingStatus, so activity and status values need an
        /// explicit mapping.
        /// </summary>
        [EnumDescription("Loaded")]
        Loaded = 3,
        [EnumDescription("Unloaded")]
        Unloaded = 4,
        [EnumDescription("Delivered to Claim")]
        DeliveredToClaim = 5,
        [EnumDescription("Offloaded")]
        Offloaded = 10,
        [EnumDescription("SSBD Inducted")]
        BagDropInducted = 12,
        [EnumDescription("Deactivated")]
        Deactivated = 13,
        Physical = 14,
        Transfer = 15
    }
}
