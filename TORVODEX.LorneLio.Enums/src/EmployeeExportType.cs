/*
 * Employee export formats; the single member is 1, so 0 is unnamed.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum EmployeeExportType
{
	[EnumDescription("LorneLio Employee List (XLS)")]
	LorneLioXls = 1
}
