/*
 * Implements ISettingDataService over REST by sending each call to a dataservice route and
 * returning the deserialized reply. Reads wrap the SettingFilter in an ApiMessageRequest. Saves
 * post the entity directly and unwrap a nullable Guid. Deletes and existence checks put their keys
 * in the query string. Every request in this class passes true as the helper's trailing argument.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Contracts;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Filters;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class SettingDataServiceClient : BaseClient, ISettingDataService
    {
        public async Task<Setting> GetSetting(SettingFilter settingFilter)
        {
            // The filter is wrapped without any include settings. Only GetSettings fills
            // SharedIncludes.
            Setting result = await PostDataAsync<Setting>("dataservice/GetSetting/", new ApiMessageRequest<SettingFilter>() { Filter = settingFilter }, true);

            return result;
        }

        public async Task<Settings> GetSettings(SettingFilter settingFilter, IncludeEntitiesFilter includes = null)
        {
            string uri = "dataservice/GetSettings/";

            // The optional includes ride in SharedIncludes, so a call without them sends a null
            // member.
            var result = await PostDataAsync<Settings>(uri, new ApiMessageRequest<SettingFilter>() { Filter = settingFilter, SharedIncludes = includes }, true);

            return result;
        }

        public async Task<Guid> SaveSetting(Setting setting)
        {
            Guid? result = null;

            result = await PostDataAsync<Guid?>("dataservice/SaveSetting/", setting, true);

            // A null reply makes .Value throw InvalidOperationException, so a failed save surfaces
            // as an exception rather than an empty Guid.
            return result.Value;
        }

        public async Task<bool> DeleteSetting(Guid settingID)
        {
            bool isSuccess = await DeleteDataAsync<bool>($"dataservice/deletesetting?settingID={settingID}", true);

            return isSuccess;
        }

        public async Task<bool> IsSettingFound(ApplicationType applicationType, EntityType entityType, string settingName)
        {
            // Both enum arguments interpolate as their names, and settingName is inserted as
            // given.
            bool result = await GetDataAsync<bool>($"dataservice/issettingfound?applicationType={applicationType}&entityType={entityType}&settingName={settingName}", true);

            return result;
        }

        public async Task<SettingValue> GetSettingValue(SettingFilter settingFilter)
        {
            SettingValue result = await PostDataAsync<SettingValue>("dataservice/GetSettingValue/", new ApiMessageRequest<SettingFilter>() { Filter = settingFilter }, true);

            return result;
        }

        public async Task<SettingValues> GetSettingValues(SettingFilter settingFilter)
        {
            SettingValues result = await PostDataAsync<SettingValues>("dataservice/GetSettingValues/", new ApiMessageRequest<SettingFilter>() { Filter = settingFilter }, true);

            return result;
        }

        public async Task<Guid> SaveSettingValue(SettingValue settingValue)
        {
            Guid? result = null;

            result = await PostDataAsync<Guid?>("dataservice/SaveSettingValue/", settingValue, true);

            // Like SaveSetting, this unwraps the nullable Guid and throws if the reply is null.
            return result.Value;
        }

        public async Task<bool> DeleteSettingValue(Guid settingValueID)
        {
            bool isSuccess = await DeleteDataAsync<bool>($"dataservice/deletesettingvalue?settingValueID={settingValueID}", true);

            return isSuccess;
        }

        public async Task<bool> IsSettingValueFound(Guid settingID, string itemID)
        {
            // itemID is a string, not a Guid, and is inserted into the query as given.
            bool result = await GetDataAsync<bool>($"dataservice/issettingvaluefound?settingID={settingID}&itemID={itemID}", true);

            return result;
        }
    }
}
