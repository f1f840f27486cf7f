/*
 * Serial-port device kinds numbered implicitly from Generic at zero.
 */
namespace TORVODEX.Shared.Enums
{
    public enum SerialDevice
    {
        Generic = 0,
        Printer,
        PassportScanner,
        ESeekScanner,
        GateScanner,
        CreditCardScanner
    }
}
