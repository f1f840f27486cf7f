/*
 * Carries one bag's identity, owner, passenger name, tag and sequence numbers, type, weight,
 * status flags and remarks. It also carries the activity, location, sublocation and UTC time of
 * the bag's last tracking event. This holds every field of the DTOs namespace Bag plus SeqNo, Type
 * and the four last-tracking fields.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class Bag
    {
        public Guid ID { get; set; }
        /// <summary>
        /// OwnerID is read together with OwnerType, which says whether it names a reservation,
        /// passenger, crew member or another owner kind.
        /// </summary>
        public Guid OwnerID { get; set; }
        public BagOwnerType OwnerType { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string SeqNo { get; set; }
        public string BagNo { get; set; }
        public string Type { get; set; }
        public decimal Weight { get; set; }
        public bool IsHeavy { get; set; }
        public bool IsOversized { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsGateCheck { get; set; }
        public bool IsActivated { get; set; }
        public BagTrackingActivity LastTrackingActivity { get; set; }
        public string LastTrackingLocation { get; set; }
        public string LastTrackingSubLocation { get; set; }
        /// <summary>
        /// Nullable, so a bag with no tracking event can leave the timestamp empty.
        /// </summary>
        public DateTime? LastTrackingTimestampUTC { get; set; }
        public string Remarks { get; set; }
    }
}
