/*
 * Keyboard kinds for text input, with NotSet as the zero and default value.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum KeyboardType
    {
        NotSet,
        Ascii,
        Numeric
    }
}
