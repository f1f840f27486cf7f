/*
 * Runs the startup screen: attaching the view builds a fresh dependency container with the
 * localization and setting service clients and marks the app as mobile, and showing it tells the
 * view it can start. Start then checks that the server host is reachable and that stored
 * credentials map to an active user. It prunes scan history older than a day, restores the saved
 * airport, applies the stored culture and loads localization before opening the parameters screen.
 * A failed check opens login or shows a network dialog and stops the sequence. Any exception is
 * reported to crash tracking and shown in a dialog.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using TORVODEX.LorneLio.InternalServiceClients.REST;
using TORVODEX.LorneLio.Mobile.Shared;

using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;

using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.Managers;
using TORVODEX.Shared.Mobile;

using Microsoft.Extensions.DependencyInjection;
using TORVODEX.Shared.DI;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using Microsoft.AppCenter.Crashes;
using TORVODEX.LorneLio.Mobile.Shared.Interfaces;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
    public class StartPresenter : BasePresenter
    {
        IStartView _view;
       INetwork _internetChecker;

        public StartPresenter(IStartView view, INetwork internetChecker)
        {
            _view = view;
            _internetChecker = internetChecker;
        }

        public override void ViewAttached()
        {
            base.ViewAttached();

            var services = new ServiceCollection();

            services.AddScoped<ILocalizationDataService, LocalizationDataServiceClient>();
            services.AddScoped<ISettingDataService, SettingDataServiceClient>();

            // Replaces the shared static container every time the view attaches, so registrations
            // from an earlier attach are discarded.
            ServiceProviderEngine.Container = services.BuildServiceProvider();

            Bootstrapper.ApplicationType = ApplicationType.Mobile;
        }

        public override void ViewVisible()
        {
            base.ViewVisible();
            _view.ReadyToStart();
        }

        async Task StartApplication()
        {
            try
            {
                // A false result means login was opened or a dialog was shown already, so the rest
                // of startup is skipped.
                if (!await AnalyzeStartupRequirements())
                {
                    return;
                }

                DeleteOldScans();

                _view.UpdateStatusMessage("Starting...");

                // Load existing airport code
                if (!string.IsNullOrEmpty(SettingsStorage.BrsAirportIATA))
                {
                    // When no IATA code is stored, Parameters.Airport keeps whatever value it
                    // already had.
                    Parameters.Airport = await AirportService.GetAirport(SettingsStorage.BrsAirportIATA);
                }

                ContextHelper.Culture = SettingsStorage.Culture;
                await LocalizationManager.Localize("loadlocations");

                _view.OpenParametersActivity();
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                _view.ShowDialog("Startup Error", "An error occurred on startup: " + e.Message);
            }
        }

        /// <summary>
        /// Returns true only when the host answers, the token has a username and password, a
        /// database code is set, and the fetched user exists and is active.
        /// </summary>
        async Task<bool> AnalyzeStartupRequirements()
        {
            ViewModels.User user = null;

            _view.UpdateStatusMessage("Checking connection...");
            {
                if (!_internetChecker.IsHostAvailable("http://api.service.example"))
                {
                    _view.ShowDialog("Network Error", "Cannot reach the LorneLio Servers. Check your internet connection and try again.");
                    return false;
                }
            }

            _view.UpdateStatusMessage("Validating credentials...");
            {
                if (ContextHelper.Token != null && !string.IsNullOrEmpty(ContextHelper.Token.Username) && !string.IsNullOrEmpty(ContextHelper.Token.Password) && !string.IsNullOrEmpty(ContextHelper.DatabaseCode))
                {
                    user = await AccountService.GetUser();

                    if (user == null)
                    {
                        _view.OpenLoginActivity();
                        return false;
                    }
                }
                else
                {
                    _view.OpenLoginActivity();
                    return false;
                }
            }

            // The user cannot be null here, because every branch that leaves it null has already
            // returned false.
            if (!user.IsActive)
            {
                _view.OpenLoginActivity();
                return false;
            }


            return true;
        }


        public void DeleteOldScans()
        {
            _view.UpdateStatusMessage("Clearing old scan history...");

            // Remove all scans that are more than 24 hours old
            if (Storage.LocalScanHistory != null)
            {
                var list = Storage.LocalScanHistory;
                var scanSaveCutoff = DateTime.UtcNow.AddHours(-24);

                // Keeps only scans strictly newer than the cutoff: at 10:00 UTC the cutoff is
                // 10:00 the previous day, and a scan stamped exactly then is removed.
                Storage.LocalScanHistory = list.Where(s => s.TimestampUTC > scanSaveCutoff).ToList();
            }
        }


        /// <summary>
        /// Startup exceptions never reach the caller because StartApplication catches them.
        /// </summary>
        public async Task Start()
        {
            await StartApplication();
        }
    }
}
