using TORVODEX.Shared.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TORVODEX.BaggageReconciliation.ViewModels.Enums
{
    public enum ScanActivityType
    {
        /// <summary>
        /// The members marked EnumIgnore are NotSet, Offload, ByCargoAircraftLoad and ByLooseUldLoad.
        /// </summary>
        [EnumIgnore]
        NotSet,
        Sortation,
        Loading,
        [EnumIgnore]
        Offload,
        Unloading,
        Delivered,
        [EnumIgnore]
        ByCargoAircraftLoad,
        [EnumIgnore]
        ByLooseUldLoad
    }
}
