/*
 * Holds one carrier-site record: an ID plus airport and carrier strings that CarrierSites searches
 * by location. Each setter passes its value to ChangeProperty, and the strings go through
 * FormatString with false and 0 first.
 */
using System;
using System.Runtime.CompilerServices;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a CarrierSite business object.
	/// </summary>
	[Serializable()]
	public class CarrierSite : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public CarrierSite()
		{
			// Strings start empty rather than null because CarrierSites.GetCarrierSiteByLocation
			// calls Equals on Airport and Carrier, which would throw on a null field.
			_id = Guid.Empty;
			_airport = string.Empty;
			_carrier = string.Empty;
		}

		#endregion

		#region Properties

		private Guid _id;
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

		private string _airport;
		public string Airport
		{
			get { return _airport; }
			set { ChangeProperty<string>("Airport", ref _airport, FormatString(value, false, 0)); }
		}

		private string _carrier;
		public string Carrier
		{
			get { return _carrier; }
			set { ChangeProperty<string>("Carrier", ref _carrier, FormatString(value, false, 0)); }
		}

		#endregion

		#region Methods

		public override string ToString()
		{
			return string.Format("ID: {0}, Airport: {1}, Carrier: {2}", this._id, this._airport, this._carrier);
		}

		#endregion
	}
}
