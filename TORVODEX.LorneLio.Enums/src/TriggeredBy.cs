/*
 * Source that started an action, from a user or a manifest import to the API, a workflow or the
 * automation service. The descriptions are lower-case except API.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TriggeredBy
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("user")]
        User = 1,

        [EnumDescription("manifest import")]
        ManifestImport = 2,

        [EnumDescription("API")]
        API = 3,

        [EnumDescription("workflow")]
        Workflow = 4,

        [EnumDescription("automation service")]
        AutomationService = 5
    }
}
