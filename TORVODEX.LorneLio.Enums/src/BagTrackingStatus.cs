/*
 * Bag tracking states, mostly as state/Not-state pairs, from CheckedIn 1/NotCheckedIn 2 through
 * Delivered 10/NotDelivered 11. Offloaded, Inactive and Reconciled have no pair, and NotSet at 0
 * is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagTrackingStatus
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Checked-In")]
        CheckedIn = 1,
        [EnumDescription("Not Checked-In")]
        NotCheckedIn = 2,

        [EnumDescription("Sorted")]
        Sorted = 3,
        [EnumDescription("Not Sorted")]
        NotSorted = 4,

        [EnumDescription("Loaded")]
        Loaded = 5,
        [EnumDescription("Not Loaded")]
        NotLoaded = 6,
        /// <summary>
        /// Offloaded sits between the loaded and unloaded pairs and has no negative counterpart.
        /// </summary>
        [EnumDescription("Offloaded")]
        Offloaded = 7,

        [EnumDescription("Unloaded")]
        Unloaded = 8,
        [EnumDescription("Not Unloaded")]
        NotUnloaded = 9,

        [EnumDescription("Delivered")]
        Delivered = 10,
        [EnumDescription("Not Delivered")]
        NotDelivered = 11,

        [EnumDescription("Inactive")]
        Inactive = 12,

        /// <summary>
        /// Reconciled is the last member without EnumIgnore.
        /// </summary>
        [EnumDescription("Reconciled")]
        Reconciled = 13,

        /// <summary>
        /// Every member from 14 to 23 carries EnumIgnore. Of these, 14–17 also keep a description
        /// and 18–23 do not.
        /// </summary>
        [EnumIgnore]
        [EnumDescription("Origin")]
        Origin = 14,
        [EnumIgnore]
        [EnumDescription("Missorted")]
        Missorted = 15,
        [EnumIgnore]
        [EnumDescription("DCS Hot Sheet")]
        DCSHotSheet = 16,
        [EnumIgnore]
        [EnumDescription("Plane")]
        Plane = 17,
        [EnumIgnore]
        AwaitingLoading = 18,
        [EnumIgnore]
        DeliveredToDestination = 19,
        [EnumIgnore]
        InTransit = 20,
        [EnumIgnore]
        NotInTransit = 21,
        [EnumIgnore]
        TransferToSortation = 22,
        [EnumIgnore]
        TransferredToSortation = 23
    }
}
