/*
 * Holds optional criteria that link a carrier, by code or prefix, to a database connection, as a
 * serializable data contract whose members are all nullable.
 */
using System;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "CarrierDatabaseConnectionFilter")]
    public class CarrierDatabaseConnectionFilter
    {
        [DataMember] public string CarrierCode { get; set; }
        [DataMember] public string CarrierPrefix { get; set; }
        [DataMember] public Guid? DatabaseConnectionID { get; set; }
        [DataMember] public bool? IsPrimary { get; set; }
    }
}
