/*
 * Switches the status bar to white or to a colour given as hex.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface IStatusBarStyleManager
    {
        void SetWhiteStatusBar();
        void SetColoredStatusBar(string hexColor);
    }
}
