/*
 * Holds a list of Customer objects and guards insertion against duplicates. Lookups by carrier,
 * code and name scan the current contents on each call. GetCustomersByCarrier merges
 * carrier-specific entries with carrier-less ones.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for Customers.
	/// </summary>
    [Serializable()]
	public class Customers : BaseObjectList<Customer>
    {
		#region Constructors

        public Customers() : base()
		{
		}
		#endregion

		#region Framework Properties

		#endregion

		#region Methods

        public void AddCustomer(Customer customer)
        {
            if (customer != null)
            {
                // Adds only when the lookup finds no customer with the same carrier code and code,
                // both compared ignoring case. Null and duplicate customers are dropped without
                // notice.
                if ((this.SingleOrNull(x => ((x.CarrierCode.Equals(customer.CarrierCode, StringComparison.OrdinalIgnoreCase)) && (x.Code.Equals(customer.Code, StringComparison.OrdinalIgnoreCase))))) == null)
                {
                    Add(customer);
                }
            }
        }

        public Customers GetCustomersByCarrier(string carrierCode) // Gets a list of Customers by Carrier
        {
            Customers customers = new Customers();
            // A null carrierCode matches no entry here, so only the carrier-less entries added
            // below are returned.
            customers = this.Where(x => x.CarrierCode.Equals(carrierCode, StringComparison.OrdinalIgnoreCase)).ToObjectList<Customer, Customers>();
            // Carrier-less entries fill in codes the carrier lacks. With carrier AB holding XYZ,
            // and carrier-less XYZ and QRS, the result is AB's XYZ followed by the carrier-less
            // QRS. This code check is case-sensitive, unlike the carrier comparison above.
            customers.AddRange(this.Where(x => ((string.IsNullOrEmpty(x.CarrierCode)) && (!customers.Any(y => x.Code == y.Code)))).ToObjectList<Customer, Customers>());

            return customers;
        }

        public Customer GetCustomerByCode(string code) // Gets a Customer by Code
        {
            return this.SingleOrNull(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        public Customer GetCustomerByName(string name) // Gets a Customer by Name
        {
            return this.SingleOrNull(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public Customer GetCustomerByCodeOrName(string referenceID) // Gets a Customer by Code or Name
        {
            Customer customer = null;
            // Code wins over name: a value that matches one customer's code and another's name
            // returns the code match.
            customer = GetCustomerByCode(referenceID);
            if (customer == null)
                customer = GetCustomerByName(referenceID);
            return customer;
        }
        #endregion
    }
}
