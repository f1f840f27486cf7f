using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace TORVODEX.Shared.Helpers
{
    public class SslCertificateValidator
    {
        /// <summary>
        /// A callback delegate that leaves certificate validation to the platform's default checks
        /// </summary>
        public static void BypassCertificateValidation()
        {
            // This callback applies to all ServicePointManager connections in the process, and
            // whichever setter runs last replaces the other.
            ServicePointManager.ServerCertificateValidationCallback = BypassCertificateValidationCallback;
        }

        /// <summary>
        /// Any chain, name-mismatch or missing-certificate error rejects the connection.
        /// </summary>
        private static bool BypassCertificateValidationCallback(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // Accept only when the platform's chain and name checks passed
            return error == SslPolicyErrors.None;
        }

        /// <summary>
        /// Set up a custom certificate validation by using a callback deligate to check the specific subject property
        /// </summary>
        public static void SetCustomCertificatePolicy()
        {
            ServicePointManager.ServerCertificateValidationCallback = CustomCertificateValidatationCallback;
        }

        private static bool CustomCertificateValidatationCallback(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            // Validate the certifate: it must pass the platform's checks and its subject must contain MyWebSite
            if (error == SslPolicyErrors.None && cert != null && cert.Subject.Contains("MyWebSite"))
            {
                return true;
            }
            return false;
        }
    }
}
