/*
 * Holds optional criteria for selecting bags. Each field is nullable or a string, so an unset
 * criterion can be told apart from a set one such as IsDeleted false. Nothing in this class
 * applies the filter.
 */
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class BagFilter
    {
        public Guid? OwnerID { get; set; }
        public BagOwnerType? OwnerType { get; set; }
        public Guid? BagID { get; set; }
        public Guid? FlightID { get; set; }
        public string BagNo { get; set; }
        public bool? IsDeleted { get; set; }
        public BagTrackingStatus? TrackingStatus { get; set; }
        public BagTrackingActivity? TrackingActivity { get; set; }
        public bool? HasTrackingActivity { get; set; }
        public BagTrackingActivity? LastTrackingActivity { get; set; }
        public string PassengerSeqNo { get; set; }
        public string PassegengerLastName { get; set; }
    }
}
