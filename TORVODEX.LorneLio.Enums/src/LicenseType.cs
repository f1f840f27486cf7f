/*
 * License categories numbered 0 to 2, with ApplicationModules as the default.
 */
namespace TORVODEX.LorneLio.Enums;

public enum LicenseType
{
	ApplicationModules = 0,
	Manifests = 1,
	Reports = 2
}
