/*
 * A list of passenger ancillary charges with totals and filtered views. Paid status comes from
 * each charge's IsPaid. HasPaidSeatCharge, HasPaidBagCharge and TotalChargesPaid also drop charges
 * whose linked transaction is refunded, while the Get*Charges filters look only at IsPaid. Each
 * filter runs Where over this list and converts the result with ToObjectList, leaving this list
 * unchanged.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class PassengerAncillaryCharges : BaseObjectList<PassengerAncillaryCharge>
	{

		#region CONSTRUCTORS
		public PassengerAncillaryCharges() : base()
		{
        }

        #endregion

        #region CONTROLLED PROPERTIES

        public bool IsDirty
        {
            // True when at least one charge reports IsDirty; an empty list gives false.
            get { return this.Any(x => x.IsDirty); }
        }
        #endregion

        #region DERIVED READ-ONLY PROPERTIES

        public bool IsPaid
        {
            // All is true on an empty list, so a passenger with no charges counts as paid.
            // Refunded charges still count as paid here.
            get { return this.All(x => x.IsPaid); }
        }

        public decimal TotalOriginalAmount
        {
            get { return this.Sum(x => x.OriginalAmount); }
        }
        public decimal TotalWaivedAmount
        {
            get { return this.Sum(x => x.WaivedAmount); }
        }
        public decimal TotalChargesDue
        {
            // Matches TotalOriginalAmount minus TotalWaivedAmount over paid and unpaid charges
            // alike. For example, charges of 30 waived 10 and 20 waived 0 give 40.
            get { return this.Sum(x => x.OriginalAmount - x.WaivedAmount); }
        }
        /// <summary>
        /// Adds up every paid charge whose linked transaction is not refunded. A paid charge with no
        /// linked transaction object is included, following the same rule as HasPaidSeatCharge.
        /// </summary>
        public decimal TotalChargesPaid
        {
            // Example: a paid 30 waived 10 with no refund adds 20, a paid charge whose transaction
            // is refunded adds nothing, and an unpaid charge adds nothing, for a total of 20.
            get { return this.Where(x => x.IsPaid && (x.PaxAncillaryTransaction == null || !x.PaxAncillaryTransaction.IsRefunded)).Sum(x => x.OriginalAmount - x.WaivedAmount); }
        }
        #endregion

        #region ADD METHODS
        public void AddPassengerAncillaryCharge(PassengerAncillaryCharge passengerAncillaryCharge)
        {
            this.Add(passengerAncillaryCharge);
        }


        /// <summary>
        /// Only the given fields are set. SeatNo keeps its default and PaxAncillaryTransactionID
        /// stays empty, so the new charge starts unpaid. There is no check for an existing charge
        /// with the same IDs.
        /// </summary>
        public void AddPassengerAncillaryCharge(Guid paxID, Guid bagID, AncillaryChargeType chargeType, Guid chargeID, string chargeName, decimal originalAmount)
        {
            PassengerAncillaryCharge item = new PassengerAncillaryCharge();
            item.PaxID = paxID;
			item.ChargeType = chargeType;
			item.ChargeID = chargeID;
			item.ChargeName = chargeName;
            item.BagID = bagID;
            item.OriginalAmount = originalAmount;
            this.Add(item);
		}
		#endregion

		#region UTILITY METHODS
		public PassengerAncillaryCharges GetUnpaidCharges()
        {
            // PassengerAncillary's two-argument constructor uses this to build its unpaid
            // snapshot.
            return this.Where(x => x.IsPaid == false).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }
        public PassengerAncillaryCharges GetPaidCharges()
        {
            return this.Where(x => x.IsPaid == true).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }
        public PassengerAncillaryCharges GetPaidChargesNotWaived()
        {
            // Paid charges are split by whether the waiver equals the original amount. A paid 30
            // waived 10 lands here, while a paid 30 waived 30 goes to GetWaivedCharges. Neither
            // filter looks at refunds.
            return this.Where(x => x.IsPaid == true && x.OriginalAmount != x.WaivedAmount).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }
        public PassengerAncillaryCharges GetWaivedCharges()
        {
            return this.Where(x => x.IsPaid == true && x.OriginalAmount == x.WaivedAmount).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }

        public PassengerAncillaryCharges FindChargesByPaxID(Guid paxID)
        {
            return this.Where(x => x.PaxID == paxID).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }

        public PassengerAncillaryCharges FindBagChargesByPaxID(Guid paxID)
        {
            // Requires both the Baggage charge type and the passenger; seat charges for the same
            // passenger are left out.
            return this.Where(x => x.ChargeType == AncillaryChargeType.Baggage && x.PaxID == paxID).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }
        public PassengerAncillaryCharge FindChargeByChargeID(Guid chargeID)
        {
            // FirstOrDefault returns null when nothing matches. When several charges share the
            // ChargeID, the first in list order wins.
            return this.FirstOrDefault(x => x.ChargeID == chargeID);
        }

        public PassengerAncillaryCharges FindChargesBySeatNo(string seatNo)
        {
            // Seat numbers are compared with string ==, which is ordinal and case-sensitive.
            return this.Where(x => x.SeatNo == seatNo).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }

        public bool HasPaidSeatCharge(string seatNo)
        {
            // True only when a charge for the seat is paid and its transaction object is either
            // null or not refunded.
            return this.Any(x => x.SeatNo == seatNo && x.IsPaid && (x.PaxAncillaryTransaction == null || !x.PaxAncillaryTransaction.IsRefunded));
        }

        public PassengerAncillaryCharge FindChargeByChargeIDAndSeatNo(Guid chargeID, string seatNo)
		{
            // Both keys must match. The first such charge in list order is returned, or null when
            // none matches.
            return this.FirstOrDefault(x => x.ChargeID == chargeID && x.SeatNo == seatNo);
        }

        public PassengerAncillaryCharges FindChargesByBagID(Guid bagID)
        {
            return this.Where(x => x.BagID == bagID).ToList().ToObjectList<PassengerAncillaryCharge, PassengerAncillaryCharges>();
        }

        public bool HasPaidBagCharge(Guid bagID)
        {
            // Same rule as HasPaidSeatCharge, keyed on BagID instead of SeatNo.
            return this.Any(x => x.BagID == bagID && x.IsPaid && (x.PaxAncillaryTransaction == null || !x.PaxAncillaryTransaction.IsRefunded));
        }

        public PassengerAncillaryCharge FindChargeByChargeIDAndBagID(Guid chargeID, Guid bagID)
        {
            return this.FirstOrDefault(x => x.ChargeID == chargeID && x.BagID == bagID);
        }
        #endregion
    }
}
