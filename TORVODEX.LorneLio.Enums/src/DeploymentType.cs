/*
 * Deployment types stored in a byte, each with a display description except Citrix.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum DeploymentType : byte
{
	[EnumDescription("Not Set")]
	NotSet,

	[EnumDescription("AirIT Common Use")]
	AirITCommonUse,

	[EnumDescription("ARINC Common Use")]
	ARINCCommonUse,

	[EnumDescription("RESA Common Use")]
	RESACommonUse,

	[EnumDescription("SITA Common Use")]
	SITACommonUse,

	[EnumDescription("Ultra Common Use")]
	UltraCommonUse,

	[EnumDescription("TORVODEX Supplied Equipment")]
	TORVODEXSuppliedEquipment,

	[EnumDescription("Carrier Supplied Equipment")]
	CarrierSuppliedEquipment,

	[EnumDescription("Local Install")]
	LocalInstall,

	/// <summary>
	/// Implicit numbering runs from NotSet=0 to Hosted=9, so Citrix's explicit 10 continues the
	/// sequence; Hosted's description reads Hosted Install.
	/// </summary>
	[EnumDescription("Hosted Install")]
	Hosted,
	Citrix = 10
}
