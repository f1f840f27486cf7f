/*
 * Gate pass error codes 0 to 3, each with a readable description, including Not Set for 0.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum GatePassErrorCode
{
	[EnumDescription("Not Set")]
	NotSet = 0,

	[EnumDescription("Invalid Document")]
	InvalidDocument = 1,

	[EnumDescription("Gate Pass Already Printed")]
	GatePassAlreadyPrinted = 2,

	[EnumDescription("Gate Pass Not Found")]
	GatePassNotFound = 3
}
