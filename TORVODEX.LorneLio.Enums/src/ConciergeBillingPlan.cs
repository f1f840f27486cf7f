/*
 * Billing plans. PerFlight is 0 and so the default, and only 0–2 carry descriptions.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ConciergeBillingPlan
    {
        [EnumDescription("Per Flight")]
        PerFlight = 0,
        [EnumDescription("Fixed Flight")]
        FixedFlight = 1,
        [EnumDescription("Fixed Project")]
        FixedProject = 2,
        FixedCost = 3,
        HourlyRate = 4,
        OnDemand = 5,
        OnDemandByChargeAmount = 6
    }
}
