/*
 * NotSet at 0 shows as blank text, while Add, Change and Delete display as single letters.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum MasterCrewMemberSyncStatus
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("G")]
	Add = 1,

	[EnumDescription("I")]
	Change = 2,

	[EnumDescription("H")]
	Delete = 3,
	Accepted = 4
}
