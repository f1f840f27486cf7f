/*
 * A list of charge tax lines whose TotalTaxFee adds every line's TaxAmount; an empty list totals
 * 0.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class PassengerAncillaryChargeTaxes : BaseObjectList<PassengerAncillaryChargeTax>
	{

		#region CONSTRUCTORS
		public PassengerAncillaryChargeTaxes() : base()
		{
		}

		#endregion

		#region DERIVED READ-ONLY PROPERTIES

		public decimal TotalTaxFee
		{
			get { return this.Sum(x => x.TaxAmount); }
		}
		#endregion
	}
}
