/*
 * Describes one bag as it is listed: owner, tag number, flags and the last tracking scan, plus
 * read-only strings built from them for display. The weight unit text is not stored on the bag. It
 * is read from the globally selected flight in Parameters, so the weight strings need
 * Parameters.Flight to be set.
 */
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Bag
    {
        public Guid ID { get; set; } = Guid.Empty;
        public Guid OwnerID { get; set; } = Guid.Empty;
        public string LastName { get; set; } = string.Empty;
        public string FirstName { get; set; } = string.Empty;
        public string SeqNo { get; set; } = string.Empty;
        public string BagNo { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public BagOwnerType OwnerType { get; set; }
        public decimal Weight { get; set; }
        public bool IsHeavy { get; set; }
        public bool IsOversized { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsGateCheck { get; set; }
        public bool IsActivated { get; set; }
        public bool IsDeleted { get; set; }
        public string Remarks { get; set; } = string.Empty;
        public BagTrackingActivity LastTrackingActivity { get; set; }
        public string LastTrackingLocation { get; set; } = string.Empty;
        public string LastTrackingSubLocation { get; set; } = string.Empty;
        public DateTime? LastTrackingTimestampUTC { get; set; }

        public string FullName
        {
            get
            {
                string displayName = string.Empty;
                // The separator is added when either name is present, so a bag with only a last
                // name of SMITH shows "SMITH / ", and two empty names give an empty string.
                if (!string.IsNullOrEmpty(LastName) || !string.IsNullOrEmpty(FirstName))
                {
                    displayName = LastName + " / " + FirstName;
                }
                return displayName;
            }
        }

        public string WeightDisplay
        {
            get
            {
                // Always one decimal place, e.g. a Weight of 23 on a Kgs flight gives "23.0 kgs".
                return Weight.ToString("0.0") + " " + WeightUnitDisplay;
            }
        }

        public string WeightUnitDisplay
        {
            get
            {
                // Reads the shared Parameters.Flight, which must be set; any unit other than Kgs
                // is shown as lbs.
                if (Parameters.Flight.WeightUnits == Shared.Enums.WeightUnit.Kgs)
                {
                    return "kgs";
                }
                else
                {
                    return "lbs";
                }
            }
        }

        public string BagTrackingDisplay
        {
            get
            {
                string activityDisplay = string.Empty;
                // NotSet gives an empty string; any other activity joins all three parts with " |
                // " even when the location fields are empty, e.g. "Offloaded |  | ".
                if (LastTrackingActivity != BagTrackingActivity.NotSet)
                {
                    activityDisplay = LastTrackingActivity.ToString() + " | " + LastTrackingLocation + " | " + LastTrackingSubLocation;
                }

                return activityDisplay;
            }
        }
    }
}
