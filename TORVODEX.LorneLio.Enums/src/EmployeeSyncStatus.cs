/*
 * Sync actions whose descriptions are single letters: A for Add, C for Change and D for Delete.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum EmployeeSyncStatus
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("A")]
	Add = 1,

	[EnumDescription("C")]
	Change = 2,

	[EnumDescription("D")]
	Delete = 3
}
