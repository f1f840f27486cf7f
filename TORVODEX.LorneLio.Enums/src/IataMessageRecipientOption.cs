/*
 * Recipient flags that combine bitwise, e.g. HQ | Carrier = 1 + 8 = 9.
 */
using System;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum IataMessageRecipientOption
{
	None = 0,
	HQ = 1 << 0,
	OriginAirport = 1 << 1,
	DestinationAirport = 1 << 2,
	Carrier = 1 << 3
}
