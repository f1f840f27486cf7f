/*
 * Carries bag search criteria across a serialization boundary as a data contract. It has no
 * behavior of its own, only settable properties that a caller fills and a consumer reads. Every
 * member is nullable or a reference type, so a criterion the caller does not set stays null and is
 * distinct from an explicit false, zero or empty value. Several criteria come in both a single and
 * a list form, and both can be set at once; this class does not reconcile them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Filters
{
    /// <summary>
    /// The contract name is fixed here, so the serialized type name stays "BagFilter" even if the
    /// CLR class is renamed. No member sets an Order, so DataContractSerializer writes the members
    /// alphabetically.
    /// </summary>
    [DataContract(Name = "BagFilter")]
    public class BagFilter
    {
        [DataMember] public Guid? BagID { get; set; }
        /// <summary>
        /// There is no initializer, so BagIDs stays null until a caller assigns a list, and an
        /// empty list is a different value from null.
        /// </summary>
        [DataMember] public List<Guid> BagIDs { get; set; }
        [DataMember] public Guid? FlightID { get; set; }

        [DataMember] public Guid? FlightSegmentID { get; set; }

        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string FlightNo { get; set; }
        [DataMember] public DateTime? FlightDate { get; set; }
        [DataMember] public string OriginAirport { get; set; }
        [DataMember] public BagOwnerType? OwnerType { get; set; }
        [DataMember] public List<BagOwnerType> OwnerTypes { get; set; }
        [DataMember] public Guid? OwnerID { get; set; }
        [DataMember] public List<Guid> OwnerIDs { get; set; }
        [DataMember] public string PNR { get; set; }
        [DataMember] public string BookingNo { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string FirstName { get; set; }
        /// <summary>
        /// These flags have three states: null leaves the flag unset, while true and false are
        /// distinct values that travel as sent.
        /// </summary>
        [DataMember] public bool? IsPassengerOnBoard { get; set; }
        [DataMember] public bool? IsPassengerDeleted { get; set; }
        [DataMember] public BagCategory? BagCategory { get; set; }
        [DataMember] public BagCheckInStatus? BagCheckInStatus { get; set; }
        [DataMember] public Guid? BagTypeID { get; set; }
        [DataMember] public string BagTypeName { get; set; }
        [DataMember] public string BagNo { get; set; }
        [DataMember] public string LicensePlateNo { get; set; }
        [DataMember] public bool? IsCheckedBag { get; set; }
        [DataMember] public bool? IsCarryOnBag { get; set; }
        [DataMember] public bool? IsManualBagNo { get; set; }
        [DataMember] public bool? IsHeavy { get; set; }
        [DataMember] public bool? IsExcess { get; set; }
        [DataMember] public bool? IsPrePaid { get; set; }
        [DataMember] public bool? IsGateCheck { get; set; }
        [DataMember] public bool? IsPriority { get; set; }
        [DataMember] public CheckInType? CreatedLocation { get; set; }
        [DataMember] public bool? IsPrinted { get; set; }
        [DataMember] public bool? IsActivated { get; set; }
        [DataMember] public bool? IsBsmRequired { get; set; }
        [DataMember] public bool? IsBsmSent { get; set; }
        [DataMember] public OverrideStatus? OverrideStatus { get; set; }
        [DataMember] public bool? IsDamaged { get; set; }
        [DataMember] public bool? IsDeleted { get; set; }

        [DataMember] public BagTrackingStatus? TrackingStatus { get; set; }

        [DataMember] public BagTrackingActivity? TrackingActivity { get; set; }
        /// <summary>
        /// The Has... flags are members separate from the activity and location values beside them,
        /// so a caller can set a flag without its value or a value without its flag.
        /// </summary>
        [DataMember] public bool? HasTrackingActivity { get; set; }
        [DataMember] public BagTrackingActivity? LastTrackingActivity { get; set; }
        [DataMember] public List<BagTrackingActivity> LastTrackingActivities { get; set; }

        [DataMember] public bool? HasLastTrackingActivity { get; set; }

        [DataMember] public string BagTrackingAirport { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public bool? HasLocation { get; set; }
        [DataMember] public string LastLocation { get; set; }
        [DataMember] public bool? HasLastLocation { get; set; }
        [DataMember] public string SubLocation { get; set; }
        [DataMember] public bool? HasSubLocation { get; set; }
        [DataMember] public string LastSubLocation { get; set; }
        [DataMember] public bool? HasLastSubLocation { get; set; }
        [DataMember] public bool? AllowEmptyLocation { get; set; }

        [DataMember] public bool? IsMostRecentActivity { get; set; }
    }
}
