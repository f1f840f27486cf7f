/*
 * Resolves the base URL of the web API that PcmHub hands to its hub connection. A non-empty
 * LORNELIO_WEBAPI_URL environment variable wins. Otherwise the deployment environment or database
 * code in ContextHelper picks one of three fixed URLs.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.InternalServiceClients.Helpers
{
    public class UriHelper
    {
        public static string GetLorneLioWebApiURL()
        {
            string uriString = string.Empty;

            // A base URL in the environment (e.g. http://127.0.0.1:5080/rest/) takes precedence
            // over the per-environment URLs below.
            string environmentUriString = Environment.GetEnvironmentVariable("LORNELIO_WEBAPI_URL");

            if (!string.IsNullOrEmpty(environmentUriString))
            {
                uriString = environmentUriString;
            }
            else if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.Development || ContextHelper.DatabaseCode == "DEV")
            {
                uriString = "https://api-dev.webservice.example/rest/";
            }
            else if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.Test || ContextHelper.DatabaseCode == "QA")
            {
                uriString = "https://api-test.webservice.example/rest/";
            }
            else if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.Production)
            {
                uriString = "https://api.webservice.example/rest/";
            }

            // Stays empty when no variable is set and no branch matches.
            return uriString;
        }
    }
}
