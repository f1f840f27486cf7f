/*
 * Holds the current reconciliation, bags and passengers in static properties shared by every
 * caller in the process. Each stays null until something assigns it.
 */
using TORVODEX.BaggageReconciliation.ViewModels.Enums;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public static class Session
    {
        #region Properties
        public static BagReconciliation BagReconciliation { get; set; }
        public static Bags Bags { get; set; }
        public static Passengers Passengers { get; set; }
        #endregion
    }
}
