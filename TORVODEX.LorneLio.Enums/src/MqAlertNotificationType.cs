/*
 * Byte flags, so Email | WebService gives 3, which selects both.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum MqAlertNotificationType : byte
{
	[EnumDescription("")]
	NotSet = 0,

	Email = 1,

	WebService = 2
}
