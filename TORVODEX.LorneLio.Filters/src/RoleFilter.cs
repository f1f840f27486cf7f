/*
 * Holds optional role criteria as a data contract, with a single RoleID beside a RoleIDs list, a
 * role name and an admin flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.LorneLio.Filters
{
	[DataContract(Name = "RoleFilter")]
	public class RoleFilter
	{
		[DataMember]
		public Guid? RoleID { get; set; }

		[DataMember]
		public List<Guid> RoleIDs { get; set; }

		[DataMember]
		public string RoleName { get; set; }

		[DataMember]
		public bool? IsAdmin { get; set; }
	}
}
