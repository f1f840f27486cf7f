/*
 * Deployment environments stored in a byte; NotSet (0) carries EnumIgnore instead of a
 * description.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum DeploymentEnvironment : byte
{
	[EnumIgnore]
	NotSet,

	[EnumDescription("Development")]
	Development,

	[EnumDescription("Test")]
	Test,

	[EnumDescription("Production")]
	Production
}
