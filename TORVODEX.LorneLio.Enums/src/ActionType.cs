/*
 * Peripheral actions, each with a description equal to its member name. Scanner actions come as
 * pairs of a scan and its initializer, at 4/5 and 6/7.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// None at 0 is the default, and values 1–9 have no gaps, so casting any int in that range
    /// names a member.
    /// </summary>
    public enum ActionType
    {
        [EnumDescription("None")]
        None = 0,
        [EnumDescription("Print")]
        Print = 1,
        [EnumDescription("LoadPectab")]
        LoadPectab = 2,
        [EnumDescription("LoadLogo")]
        LoadLogo = 3,
        [EnumDescription("PassportScan")]
        PassportScan = 4,
        [EnumDescription("InitializePassportScanner")]
        InitializePassportScanner = 5,
        [EnumDescription("BarcodeScan")]
        BarcodeScan = 6,
        [EnumDescription("InitializeBarcodeScanner")]
        InitializeBarcodeScanner = 7,
        [EnumDescription("ClearPrinters")]
        ClearPrinters = 8,
        [EnumDescription("InitializeArincPeripherals")]
        InitializeArincPeripherals = 9,
    }
}
