/*
 * Holds optional token and database connection IDs as a data contract, each both singly and as a
 * list, so any of the four can be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TokenDatabaseConnectionFilter")]
	public class TokenDatabaseConnectionFilter
	{
		[DataMember]
		public Guid? TokenID { get; set; }

		[DataMember]
		public List<Guid> TokenIDs { get; set; }

		[DataMember]
		public Guid? DatabaseConnectionID { get; set; }

		[DataMember]
		public List<Guid> DatabaseConnectionIDs { get; set; }
    }
}
