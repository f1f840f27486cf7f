using System;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of company objects.
	/// </summary>
	[Serializable()]
	public class Companies : BaseObjectList<Company>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Companies() { }

		#endregion

		#region Object Instance Methods

		/// <summary>
		/// Adds the specified company to the Company.
		/// </summary>
		/// <param name="company">Company object.</param>
		public void AddCompany(Company company)
		{
			// No duplicate check, so more than one company can share a code, carrier code or name.
			Add(company);
		}

		/// <summary>
		/// Retrieves a company matching the specified company code.
		/// </summary>
		/// <param name="companyCode">A string representing the company code.</param>
		/// <returns>A Company object; null if not found.</returns>
		public Company GetCompanyByCode(string companyCode)
		{
			// Case is ignored in the match. With duplicates, the first company in list order wins.
			return this.FirstOrDefault(x => x.Code.Equals(companyCode, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Retrieves a company matching the specified carrier code.
		/// </summary>
		/// <param name="carrierCode">A string representing the three letter carrier code.</param>
		/// <returns>A Company object; null if not found.</returns>
		public Company GetCompanyByCarrierCode(string carrierCode)
		{
			// A carrier code may belong to several companies, and only the first in list order is
			// returned.
			return this.FirstOrDefault(x => x.CarrierCode.Equals(carrierCode, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Retrieves a company matching the specified company name.
		/// </summary>
		/// <param name="companyName">A string representing the company name.</param>
		/// <returns>A Company object; null if not found.</returns>
		public Company GetCompanyByName(string companyName)
		{
			// Names are compared as whole strings ignoring case, with no partial matching.
			return this.FirstOrDefault(x => x.Name.Equals(companyName, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}
