/*
 * Static client for the mq endpoints that looks up and saves carriers and their notification
 * settings. Lookups send every filter key in the query string whatever the caller passes, since
 * each argument defaults to an empty string. Saves post the object and return what PostDataAsync
 * yields.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs.MQ;

namespace TORVODEX.LorneLio.InternalServiceClients.REST.MQ
{
    public class MqClient : BaseClient
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<Carriers> GetCarriersByFilter(string carrierCode = "", string carrierApisCode = "")
        {
            // Both keys are always present, and each value passes through EscapeQueryValue on its
            // own before concatenation.
            Carriers carriers = await GetDataAsync<Carriers>("mq/GetCarriersByFilter" + "?carrierCode=" + EscapeQueryValue(carrierCode) + "&carrierApisCode=" + EscapeQueryValue(carrierApisCode));

            return carriers;
        }

        public static async Task<Carrier> SaveCarrier(Carrier carrier)
        {
            // Callers get the saved carrier as the return value. This method itself writes nothing
            // back into the argument.
            Carrier updatedCarrier = await PostDataAsync<Carrier>("mq/SaveCarrier", carrier);

            return updatedCarrier;
        }

        public static async Task<CarrierNotificationSettings> GetCarrierNotificationSettingsByFilter(string carrierCode = "", string originIATA = "", string destinationIATA = "", string flightNo = "")
        {
            // Four keys are appended in a fixed order, each value escaped separately through
            // EscapeQueryValue.
            CarrierNotificationSettings carrierNotificationSettings = await GetDataAsync<CarrierNotificationSettings>("mq/GetCarrierNotificationSettingsByFilter" + "?carrierCode=" + EscapeQueryValue(carrierCode) + "&originIATA=" + EscapeQueryValue(originIATA) + "&destinationIATA=" + EscapeQueryValue(destinationIATA) + "&flightNo=" + EscapeQueryValue(flightNo));

            return carrierNotificationSettings;
        }

        public static async Task<CarrierNotificationSetting> SaveCarrierNotificationSetting(CarrierNotificationSetting carrierNotificationSetting)
        {
            // The result of the post is returned rather than the argument, as with SaveCarrier.
            CarrierNotificationSetting updatedCarrierNotificationSetting = await PostDataAsync<CarrierNotificationSetting>("mq/SaveCarrierNotificationSetting", carrierNotificationSetting);

            return updatedCarrierNotificationSetting;
        }
        #endregion
    }
}
