using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.InternalServiceClients.Helpers
{
    public class UriHelper
    {
        public static string GetLorneLioWebApiURL()
        {
            string uriString = string.Empty;

            if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.ApiDevelopment || ContextHelper.DatabaseCode == "DEV")
            {
                uriString = "https://api-dev.webservice.example/rest/";
            }
            else if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.DatabaseTesting || ContextHelper.DatabaseCode == "QA")
            {
                uriString = "https://api-test.webservice.example/rest/";
            }
            else if (ContextHelper.DeploymentEnvironment == DeploymentEnvironment.Production)
            {
                uriString = "https://api.webservice.example/rest/";
            }

            return uriString;
        }
    }
}
