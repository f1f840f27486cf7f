/*
 * MCL export formats; the single member is 1, so 0 has no name.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum MclExportType
{
	[EnumDescription("LorneLio MCL")]
	LorneLio = 1
}
