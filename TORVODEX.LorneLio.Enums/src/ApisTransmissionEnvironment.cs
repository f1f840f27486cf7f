/*
 * APIS environment, Test or Production. NotSet at 0 carries EnumIgnore.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApisTransmissionEnvironment
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumDescription("Test")]
        Test = 1,
        [EnumDescription("Production")]
        Production = 2
    }
}
