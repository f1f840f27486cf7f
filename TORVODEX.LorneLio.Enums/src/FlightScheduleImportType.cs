/*
 * Schedule import formats, XLS as 1 and SSIM text as 2, with NotSet at 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightScheduleImportType
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("LorneLio (XLS)")]
	LorneLioXls = 1,

	[EnumDescription("IATA SSIM Schedule Data Set (TXT)")]
	SsimScheduleDataSetTxt = 2
}
