// Stand-in for the LorneLio web API (not available here): the routes the BRS app calls, under
// /rest/, with Basic authentication and the ApiMessageResponse envelope, JSON written and read
// with Newtonsoft as the app's clients do (enums as numbers, ISO dates, nulls left out).
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Filters;
using BRS = TORVODEX.LorneLio.DTOs.BRS;

namespace LorneLioServer
{
    public static class Endpoints
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings()
        {
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
            NullValueHandling = NullValueHandling.Ignore
        };

        public static void Map(IEndpointRouteBuilder app, Store store)
        {
            // GetUser answers inactive and BRS-disabled users too: the app shows why they can't sign in.
            app.MapGet("/rest/brs/GetUser", (HttpContext context) => Run(context, store, false, user => store.GetUser(user)));
            app.MapGet("/rest/brs/GetAirports", (HttpContext context) => Run(context, store, true, user => store.GetAirports()));
            app.MapGet("/rest/brs/GetAirport", (HttpContext context) => Run(context, store, true, user => store.GetAirport(Text(context, "iataCode"))));
            app.MapGet("/rest/brs/GetActiveFlightsWithOriginOrDestinationMatching", (HttpContext context) => Run(context, store, true, user => store.GetActiveFlightsWithOriginOrDestinationMatching(user, Text(context, "iata"))));
            app.MapGet("/rest/brs/GetFlightByID", (HttpContext context) => Run(context, store, true, user => store.GetFlightByID(user, Id(context, "flightID"))));
            app.MapGet("/rest/brs/GetBagContainer", (HttpContext context) => Run(context, store, true, user => store.GetBagContainer(user, Id(context, "bagContainerID"))));
            app.MapGet("/rest/brs/GetBagContainers", (HttpContext context) => Run(context, store, true, user => store.GetBagContainers(user, Id(context, "flightID"))));
            app.MapGet("/rest/brs/GetAircraftLoads", (HttpContext context) => Run(context, store, true, user => store.GetAircraftLoads(user, Text(context, "tailNo"))));
            app.MapGet("/rest/brs/GetTrackedBags", (HttpContext context) => Run(context, store, true, user => store.GetTrackedBags(user, Id(context, "flightID"))));
            app.MapGet("/rest/brs/GetBaggageReconciliationDetailsForFlight", (HttpContext context) => Run(context, store, true, user => store.GetBaggageReconciliationDetailsForFlight(user, Id(context, "flightID"), Text(context, "arrivalAirport"), Flag(context, "includeBags"))));
            app.MapGet("/rest/brs/GetNextBagTagNumber", (HttpContext context) => Run(context, store, true, user => store.GetNextBagTagNumber(user, Text(context, "carrierCode"))));
            app.MapGet("/rest/brs/GetRushBags", (HttpContext context) => Run(context, store, true, user => store.GetRushBags(user, Id(context, "flightID"))));

            app.MapPost("/rest/brs/GetBags", async (HttpContext context) =>
            {
                var filter = await Body<BagFilter>(context);
                return Run(context, store, true, user => store.GetBags(user, filter));
            });
            app.MapPost("/rest/brs/SaveBagTracking", async (HttpContext context) =>
            {
                var bagTracking = await Body<BRS.BagTracking>(context);
                return Run(context, store, true, user => store.SaveBagTracking(user, bagTracking, Flag(context, "isOverrideLocationValidation")));
            });
            app.MapPost("/rest/brs/SaveRushBags", async (HttpContext context) =>
            {
                var request = await Body<SaveBagsRequest>(context);
                return Run(context, store, true, user => store.SaveRushBags(user, request));
            });

            app.MapPost("/rest/dataservice/GetLocalizations", async (HttpContext context) =>
            {
                var request = await Body<ApiMessageRequest<LocalizationFilter>>(context);
                return Run(context, store, false, user => store.GetLocalizations(request?.Filter));
            });
            app.MapPost("/rest/dataservice/GetSettings", async (HttpContext context) =>
            {
                var request = await Body<ApiMessageRequest<SettingFilter>>(context);
                return Run(context, store, false, user => store.GetSettings(request.Filter, request.SharedIncludes));
            });
            app.MapPost("/rest/dataservice/GetSetting", async (HttpContext context) =>
            {
                var request = await Body<ApiMessageRequest<SettingFilter>>(context);
                return Run(context, store, false, user => store.GetSetting(request.Filter));
            });
            app.MapPost("/rest/dataservice/SaveSettingValue", async (HttpContext context) =>
            {
                var settingValue = await Body<TORVODEX.Shared.DTOs.SettingValue>(context);
                return Run(context, store, false, user => store.SaveSettingValue(settingValue));
            });
        }

        /// <summary>
        /// Authenticates, runs the action and wraps its result: 401 + ApiError for bad credentials,
        /// Success=false + Error for a refused request, else Success=true + Data.
        /// </summary>
        private static IResult Run<T>(HttpContext context, Store store, bool isActiveBrsUserRequired, Func<SeedUser, T> action)
        {
            SeedUser user;
            try
            {
                user = store.Authenticate(context.Request.Headers.Authorization.ToString());
                if (isActiveBrsUserRequired && !user.IsActive)
                    throw new UnauthorizedException("User account is inactive.");
                if (isActiveBrsUserRequired && !user.IsBrsEnabled)
                    throw new UnauthorizedException("User is not allowed to use Baggage Reconciliation.");
            }
            catch (UnauthorizedException ex)
            {
                return Json(new ApiError() { Message = ex.Message }, StatusCodes.Status401Unauthorized);
            }

            try
            {
                return Json(new ApiMessageResponse<T>() { Success = true, Data = action(user) }, StatusCodes.Status200OK);
            }
            catch (ApiRequestException ex)
            {
                return Json(new ApiMessageResponse<T>() { Success = false, Error = new ApiError() { Message = ex.Message } }, StatusCodes.Status200OK);
            }
        }

        private static IResult Json(object value, int statusCode)
        {
            return Results.Content(JsonConvert.SerializeObject(value, JsonSettings), "application/json", Encoding.UTF8, statusCode);
        }

        private static async Task<T> Body<T>(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
            {
                string content = await reader.ReadToEndAsync();
                return JsonConvert.DeserializeObject<T>(content, JsonSettings);
            }
        }

        private static string Text(HttpContext context, string name)
        {
            return context.Request.Query[name].ToString();
        }

        private static Guid Id(HttpContext context, string name)
        {
            Guid value;
            if (!Guid.TryParse(Text(context, name), out value))
                throw new ApiRequestException("Parameter '" + name + "' is not a valid ID.");
            return value;
        }

        private static bool Flag(HttpContext context, string name)
        {
            bool value;
            return bool.TryParse(Text(context, name), out value) && value;
        }
    }
}
