/*
 * Links a passenger ID to a security transaction's source and country entity.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerSecurityTransaction
    {
        public Guid PassengerID { get; set; }
        public string Source { get; set; }
        public string CountryEntity { get; set; }
    }
}
