/*
 * Gate pass list import formats; the values start at 1, so 0 is unnamed.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum GatePassListImportType
{
	[EnumDescription("LorneLio Template (XLS)")]
	LorneLio = 1,

	[EnumDescription("LGA Template (CSV)")]
	LGA = 2
}
