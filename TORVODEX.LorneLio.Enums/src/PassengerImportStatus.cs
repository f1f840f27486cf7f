/*
 * Import statuses described by the three-letter codes ADD, CHG and DEL for the values 1 to 3.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum PassengerImportStatus
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("ADD")]
	Add = 1,

	[EnumDescription("CHG")]
	Change = 2,

	[EnumDescription("DEL")]
	Delete = 3
}
