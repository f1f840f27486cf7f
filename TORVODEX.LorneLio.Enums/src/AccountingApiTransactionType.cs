/*
 * Accounting API transaction kinds, numbered in bands: messages at 1–3, check-in channels and
 * scans at 10–15, and gate pass at 20. NotSet at 0 is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum AccountingApiTransactionType
    {
        [EnumDescription("")]
        NotSet = 0,
        
        [EnumDescription("PNL")]
        PNL = 1,
        [EnumDescription("PNR")]
        PNR = 2,
        [EnumDescription("PAXLST")]
        PAXLST = 3,

        [EnumDescription("Counter Check-In")]
        CounterCheckIn = 10,
        [EnumDescription("Web Check-In")]
        WebCheckIn = 11,
        [EnumDescription("Mobile Check-In")]
        MobileCheckIn = 12,
        [EnumDescription("Kiosk Check-In")]
        KioskCheckIn = 13,
        /// <summary>
        /// The description here differs from the member name, "SHC", as it does at 15.
        /// </summary>
        [EnumDescription("SHC")]
        SmartHealthCardScan = 14,
        [EnumDescription("BCBP Signature")]
        DigitalSignature = 15,
        [EnumDescription("Gate Pass")]
        GatePassRequest = 20,
    }
}
