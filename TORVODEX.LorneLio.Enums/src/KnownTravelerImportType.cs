/*
 * Known traveler import formats, XLS as 1 and CSV as 2, numbered the same as in
 * EmployeeImportType.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum KnownTravelerImportType
{
	[EnumDescription("LorneLio Known Traveler List (XLS)")]
	LorneLioXls = 1,

	[EnumDescription("LorneLio Known Traveler List (CSV)")]
	LorneLioCsv = 2
}
