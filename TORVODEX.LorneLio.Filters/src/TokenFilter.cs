/*
 * Holds optional token criteria as a data contract, covering IDs, usernames, company, token type,
 * role, group and deleted flags, database connection and remarks, and every member is nullable.
 * TokenID and Username each have a list counterpart beside them.
 */
using System;
using TORVODEX.LorneLio.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "TokenFilter")]
	public class TokenFilter
	{
		[DataMember]
		public Guid? TokenID { get; set; }

		[DataMember]
		public List<Guid> TokenIDs { get; set; }

		[DataMember]
		public string Username { get; set; }

		[DataMember]
		public List<string> Usernames { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public Guid? CompanyID { get; set; }

		[DataMember]
		public string CompanyName { get; set; }

		[DataMember]
		public TokenType? TokenType { get; set; }

		[DataMember]
		public Guid? RoleID { get; set; }

		[DataMember]
		public bool? IsGroupToken { get; set; }

		[DataMember]
		public Guid? DatabaseConnectionID { get; set; }

		[DataMember]
		public string Remarks { get; set; }

		[DataMember]
		public bool? IsDeleted { get; set; }
	}
}
