/*
 * Holds a passenger ID and that passenger's list of security transactions.
 */
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs
{
    public class Passenger
    {
        public Guid ID { get; set; }
        /// <summary>
        /// No initializer here, so SecurityTransactions is null until assigned.
        /// </summary>
        public List<PassengerSecurityTransaction> SecurityTransactions { get; set; }
    }
}
