using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of carrier objects.
	/// </summary>
	[Serializable()]
	public class Carriers : BaseObjectList<Carrier>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Carriers() { }

		#endregion

		#region Object Instance Methods

		/// <summary>
		/// Adds the specified carrier to the Carrier.
		/// </summary>
		/// <param name="carrier">Carrier object.</param>
		public void AddCarrier(Carrier carrier)
		{
			// disallow duplicates
			if (this.SingleOrNull(x => x.Code.Equals(carrier.Code, StringComparison.OrdinalIgnoreCase)) == null)
			{
				// The check compares codes ignoring case, so "ABC" and "abc" count as one carrier
				// and the second is silently dropped. SingleOrNull matches at most one entry
				// because duplicates never get in.
				Add(carrier);
			}
		}

		/// <summary>
		/// Retrieves a carrier matching the specified three letter carrier code.
		/// </summary>
		/// <param name="code">A string representing the three letter carrier code.</param>
		/// <returns>A Carrier object; null if not found.</returns>
		public Carrier GetCarrierByCode(string code)
		{
			// Returns the first match ignoring case, or null when no carrier has the code.
			return this.FirstOrDefault(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets a list of unique carrier codes.
		/// </summary>
		public List<string> CarrierCodes
		{
			// Distinct is ordinal and case sensitive, but AddCarrier already keeps codes unique
			// ignoring case.
			get { return this.Select(x => x.Code).Distinct().ToList(); }
		}

		#endregion
	}
}
