/*
 * Kiosk communication modes numbered 0 to 2; Independent has no description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum KioskCommunicationType
{
	[EnumDescription("CUSS Applet")]
	CussApplet = 0,

	[EnumDescription("PCM SignalR")]
	PcmSignalR = 1,
	Independent = 2
}
