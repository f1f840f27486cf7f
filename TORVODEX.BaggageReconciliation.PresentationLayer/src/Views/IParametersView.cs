/*
 * Parameters screen as its presenter drives it: set-up and redraw of the side menu and parameters,
 * opening each parameter picker, the language, settings and scan screens, logout, applying a
 * switch scan and showing a failure message.
 */
using TORVODEX.BaggageReconciliation.ViewModels.Scanning;

namespace TORVODEX.BaggageReconciliation.Views
{
    public interface IParametersView : IBaseView
    {
        void InitializeView();
        void UpdateSideMenuView();
        void UpdateParametersView();
        void OpenAirportParameters();
        void OpenLanguageSelection();
        void OpenSettings();
        void OpenFlightParameters();
        void OpenScanTypeParameters();
        void OpenBagCartParameters();
        void OpenAircraftHoldParameters();
        void OpenClaimNumberParameters();
        void OpenScanActivity();
        void Logout();
        void SwitchScanParams(SwitchParamsScanData newScanData);
        void ShowFailureNotification(string message);
    }
}
