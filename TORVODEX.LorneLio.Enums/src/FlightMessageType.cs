/*
 * Flight message kinds numbered 0 to 3; NotSet carries EnumIgnore and the others carry
 * descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightMessageType
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("API")]
	API = 1,

	[EnumDescription("IATA Message")]
	IataMessage = 2,

	[EnumDescription("IATCI Message")]
	IatciMessage = 3
}
