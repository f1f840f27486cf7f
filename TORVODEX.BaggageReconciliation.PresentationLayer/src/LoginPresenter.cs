/*
 * Handles a login attempt: it checks the three inputs, stores the credentials and database code in
 * ContextHelper and asks AccountService for the user. It then checks that the user exists, is BRS
 * enabled and is active. Only when every check passes are the application username and user
 * recorded and the view sent back to its start screen. Rejections are raised as
 * LorneLioLoginException so their own messages reach the dialog, while any other failure is
 * reported to Crashes and shown with an expiry or generic message. The login message is reset in
 * every case.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Mobile.Shared.Exceptions;
using TORVODEX.BaggageReconciliation.BusinessLayer;
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using Microsoft.AppCenter.Crashes;
using System;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class LoginPresenter : BasePresenter
    {

        private ILoginView _view;

	/// <summary>
	/// Initializes a new instance of the <see cref="LoginPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public LoginPresenter(ILoginView view)
        {
            _view = view;
        }

	/// <summary>
	/// Views the attached.
	/// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();

            _view.InitializeView();
        }

	/// <summary>
	/// Logs the in clicked.
	/// </summary>
	/// <param name="username">The username.</param>
	/// <param name="password">The password.</param>
	/// <param name="database">The database.</param>
        public async void LogInClicked(string username, string password, string database)
        {
            ViewModels.User user = null;

            try
            {
                _view.UpdateLoginMessage("Logging in...", true);

                // An empty field returns early, but the finally block still resets the login
                // message to "LOG IN".
                if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(database))
                {
                    _view.ShowDialog("Login", "Required fields are missing!");
                    return;
                }

                // Token and DatabaseCode are written before the user lookup and stay set even if a
                // check below rejects the user.
                ContextHelper.Token = new LorneLio.DTOs.Token() { Username = username, Password = password };
                ContextHelper.DatabaseCode = database;

                user = await AccountService.GetUser();

                if (user == null)
                {
                    throw new LorneLioLoginException("Username and password not found in the system.  Please try again.");
                }

                // The checks run in order, so a missing user is reported before a disabled one,
                // and a disabled one before an inactive one.
                if (!user.IsBrsEnabled)
                {
                    throw new LorneLioLoginException("User account is not allowed to access BRS application.  Please contact your system administrator.");
                }

                if (!user.IsActive)
                {
                    throw new LorneLioLoginException("User account is not active.  Please contact your system administrator.");
                }

                if (user != null)
                {
                    ContextHelper.ApplicationUsername = username;
                    ContextHelper.User = new LorneLio.DTOs.User() { Username = user.Username, Password = password };
                    ContextHelper.DatabaseCode = database;

                    _view.GoBackToStartScreen();
                }
            }
            catch (LorneLioLoginException ex)
            {
                _view.ShowDialog("Invalid Credentials", ex.Message);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);

                // Any other exception whose message contains "expired" is shown word for word
                // under a Password Expired title, and all the rest get the generic text.
                if (ex.Message.Contains("expired"))
                {
                    _view.ShowDialog("Password Expired", ex.Message);
                }
                else
                {
                    _view.ShowDialog("Invalid Credentials", "Credentials are invalid. Please try again.");
                }
            }
            finally
            {
                _view.UpdateLoginMessage("LOG IN", false);
            }
        }
    }
}
