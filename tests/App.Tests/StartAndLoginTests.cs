/*
 * Covers start-up, log in and log out through AppOnDevice, asserting on the screen text. A fresh
 * harness opens on the login screen with the version. Valid credentials reach the parameters
 * screen with its first dialog, while a wrong password stays on login. Logging out after
 * confirming returns to login. The last test turns the network off while logged in and then logs
 * out, relying on the start screen's connection check to show the error.
 */
using Xunit;

namespace App.Tests
{
    /// <summary>Start-up, log in and log out, on the device against the web API replacement.</summary>
    public class StartAndLoginTests
    {
        [Fact]
        public void StartUp_WithNobodySignedIn_OpensLoginShowingTheVersion()
        {
            using (var app = new AppOnDevice())
            {
                Assert.Contains("screen: LoginActivity", app.Screen);
                Assert.Contains("txtVersion: TextView \"Version: 1.0.1\"", app.Screen);
            }
        }

        [Fact]
        public void LogIn_WithValidCredentials_OpensParametersAndAsksForTheAirport()
        {
            using (var app = new AppOnDevice())
            {
                app.LogIn();

                Assert.Contains("screen: ParametersActivity", app.Screen);
                Assert.Contains("dialog: \"Override?\"", app.Screen);
            }
        }

        [Fact]
        public void LogIn_WithWrongPassword_SaysTheCredentialsAreInvalid()
        {
            using (var app = new AppOnDevice())
            {
                // Only the password is overridden; LogIn supplies the other credentials itself.
                app.LogIn(password: "wrong");

                Assert.Contains("screen: LoginActivity", app.Screen);
                Assert.Contains("Credentials are invalid. Please try again.", app.Screen);
            }
        }

        [Fact]
        public void Logout_AfterConfirming_ReturnsToLogin()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();

                app.Do("menu mnuLogout");
                // Option 1 of the log out dialog confirms it.
                app.Do("dialog 1");

                Assert.Contains("screen: LoginActivity", app.Screen);
            }
        }

        [Fact]
        public void StartUp_WithoutNetwork_ShowsNetworkError()
        {
            using (var app = new AppOnDevice())
            {
                app.LogInAtAirport();
                app.Do("network off");

                // Logging out goes back to the start screen, which checks the connection again.
                app.Do("menu mnuLogout");
                app.Do("dialog 1");

                Assert.Contains("Cannot reach the LorneLio Servers.", app.Screen);
            }
        }
    }
}
