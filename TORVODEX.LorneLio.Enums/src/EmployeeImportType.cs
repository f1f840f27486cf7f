/*
 * Employee import formats, XLS as 1 and CSV as 2; no member has the value 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum EmployeeImportType
{
	[EnumDescription("LorneLio Employee List (XLS)")]
	LorneLioXls = 1,

	[EnumDescription("LorneLio Employee List (CSV)")]
	LorneLioCsv = 2
}
