/*
 * Sends the REST calls of every client here. Each Get, Post, Put or Delete helper checks the
 * context settings, joins the suffix to the API base URL, takes an HttpClient cached per
 * credential and database, sends the request, and unwraps the JSON envelope into T. Shared state
 * is the static client map, filled lazily and never emptied, together with ContextHelper.
 * ContextHelper must hold the application type, the deployment environment and, for authenticated
 * calls, a token before any call is made. Errors are logged and rethrown, with aggregate
 * exceptions reduced to their base exception.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.DTOs;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Text;
using TORVODEX.LorneLio.InternalServiceClients.Helpers;
using TORVODEX.Shared.Serialization;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared;
using Newtonsoft.Json;


namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class BaseClient
    {
        /// <summary>
        /// Maps a key to an HttpClient through two parallel lists, where the client at index i
        /// belongs to the key at index i. Every read and write locks the key list, so both lists
        /// change together.
        /// </summary>
        private class ClientsDictionary
        {
            private static HttpClient _iosClient;

            public HttpClient this[string key]
            {
                get
                {
                    // A missing key yields null rather than an exception.
                    HttpClient client = null;

                    lock (keys)
                    {
                        if (keys.Contains(key))
                        {
                            int index = keys.IndexOf(key);
                            client = clients[index];
                        }
                    }

                    return client;
                }
            }

            public bool ContainsKey(string key)
            {
                lock (keys)
                {
                    return keys.Contains(key);
                }
            }

            public void Add(string key, HttpClient client)
            {
                lock (keys)
                {
                    // A duplicate key is ignored, so the first client stored for a key stays and
                    // any later one is dropped.
                    if (!keys.Contains(key))
                    {
                        keys.Add(key);
                        clients.Add(client);
                    }
                }
            }

            private System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
            private System.Collections.Generic.List<HttpClient> clients = new System.Collections.Generic.List<HttpClient>();

            public void AppleClientIntialize()
            {
                _iosClient = new HttpClient();
                _iosClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", string.Empty);
            }
        }

        /// <summary>
        /// Guards both creating the map and adding to it; the map locks its own lists for reads and writes.
        /// </summary>
        private static readonly object lockForClients = new object();
        /// <summary>
        /// Holds one HttpClient per auth key for the life of the process; nothing here removes
        /// entries.
        /// </summary>
        private static ClientsDictionary clients = new ClientsDictionary();

        public static async Task<T> GetDataAsync<T>(string uriSuffix, bool isAuthenticationRequired = true)
        {
            T result = default(T);

            try
            {
                // Settings are checked before anything else, so a missing token or an unset
                // application type fails before a client is created or cached.
                EnforceBaseClientSettings(isAuthenticationRequired);

                Uri uri = InitUri(uriSuffix);
                // Passing false for isAuthenticationRequired selects the client stored under an
                // empty key, whose Authorization header carries no credentials.
                HttpClient client = InitClient(isAuthenticationRequired);

                HttpResponseMessage res;
                // Mobile awaits the request; other application types block on .Result, so they
                // wrap failures in AggregateException, which the catch below unwraps.
                if (ContextHelper.ApplicationType == ApplicationType.Mobile)
                {
                    res = await client.GetAsync(uri);
                }
                else
                {
                    res = client.GetAsync(uri).Result;
                }                

                // Any status other than 401, including other error statuses, is still read as an
                // API envelope, so failure is judged from its Success flag rather than the HTTP
                // status.
                result = await HandleApiMessageResponse<T>(res);
            }
            catch (AggregateException ex)
            {
                Logger.Log("Errors getting data from the web service, aggregate exception", ex);
                // GetBaseException returns the innermost exception, so the caller sees, for
                // instance, the HttpRequestException behind a failed .Result instead of the
                // wrapper.
                throw ex.GetBaseException();
            }
            catch (Exception ex)
            {
                Logger.Log("Error getting data from the web service", ex);
                throw ex;
            }

            return result;
        }

        public static async Task<T> PostDataAsync<T>(string uriSuffix, object data, bool isAuthenticationRequired = true)
        {
            T result = default(T);

            try
            {
                EnforceBaseClientSettings(isAuthenticationRequired);

                Uri uri = InitUri(uriSuffix);
                HttpClient client = InitClient(isAuthenticationRequired);

                // Data is serialized with ISO dates, time zones left unspecified and null
                // properties omitted, then sent as UTF-8 application/json.
                var content = new StringContent(JsonSerialization.Serialize(data, DateFormatHandling.IsoDateFormat, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore), Encoding.UTF8, "application/json");

                HttpResponseMessage res;
                if (ContextHelper.ApplicationType == ApplicationType.Mobile)
                {
                    res = await client.PostAsync(uri, content);
                }
                else
                {
                    res = client.PostAsync(uri, content).Result;
                }

                result = await HandleApiMessageResponse<T>(res);
            }
            catch (AggregateException ex)
            {
                Logger.Log("Errors posting data from the web service, aggregate exception", ex);
                throw ex.GetBaseException();
            }
            catch (Exception ex)
            {
                Logger.Log("Error posting data into the web service", ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// A post with no body; the request carries its arguments in the query string.
        /// </summary>
        public static async Task<T> PostDataAsync<T>(string uriSuffix)
        {
            return await PostDataAsync<T>(uriSuffix, null);
        }

        public static async Task<T> PutDataAsync<T>(string uriSuffix, object data, bool isAuthenticationRequired = true)
        {
            T result = default(T);

            try
            {
                EnforceBaseClientSettings(isAuthenticationRequired);

                Uri uri = InitUri(uriSuffix);
                HttpClient client = InitClient(isAuthenticationRequired);

                var content = new StringContent(JsonSerialization.Serialize(data, DateFormatHandling.IsoDateFormat, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore), Encoding.UTF8, "application/json");

                HttpResponseMessage res;
                if (ContextHelper.ApplicationType == ApplicationType.Mobile)
                {
                    res = await client.PutAsync(uri, content);
                }
                else
                {
                    res = client.PutAsync(uri, content).Result;
                }

                result = await HandleApiMessageResponse<T>(res);
            }
            catch (AggregateException ex)
            {
                Logger.Log("Errors putting data from the web service, aggregate exception", ex);
                throw ex.GetBaseException();
            }
            catch (Exception ex)
            {
                Logger.Log("Error putting data into the web service", ex);
                throw ex;
            }

            return result;
        }

        public static async Task<T> DeleteDataAsync<T>(string uriSuffix, bool isAuthenticationRequired = true)
        {
            T result = default(T);

            try
            {
                EnforceBaseClientSettings(isAuthenticationRequired);

                Uri uri = InitUri(uriSuffix);
                HttpClient client = InitClient(isAuthenticationRequired);

                HttpResponseMessage res;
                if (ContextHelper.ApplicationType == ApplicationType.Mobile)
                {
                    res = await client.DeleteAsync(uri);
                }
                else
                {
                    res = client.DeleteAsync(uri).Result;
                }

                result = await HandleApiMessageResponse<T>(res);
            }

            catch (AggregateException ex)
            {
                Logger.Log("Errors putting data from the web service, aggregate exception", ex);
                throw ex.GetBaseException();
            }
            catch (Exception ex)
            {
                Logger.Log("Error deleting data in the web service", ex);
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Returns the cached HttpClient for the current credentials, creating and storing one on
        /// first use. The map key is httpKey, and the Authorization header is built from authKey.
        /// </summary>
        private static HttpClient InitClient(bool isAuthenticationRequired)
        {
            //Initialize Authorization Key
            var authKey = string.Empty;
            string httpKey = string.Empty;

            if (isAuthenticationRequired)
            {
                // Basic mode builds user:password, taken from the logged-in User on desktop when
                // one is set and from the context Token otherwise.
                if (ContextHelper.RestAuthorization != RestAuthorization.Bearer)
                {
                    if (ContextHelper.ApplicationType == ApplicationType.Desktop && ContextHelper.User != null)
                    {
                        authKey = string.Format("{0}:{1}", ContextHelper.User.Username, ContextHelper.User.Password);
                    }
                    else
                    {
                        authKey = string.Format("{0}:{1}", ContextHelper.Token.Username, ContextHelper.Token.Password);
                    }

                    // A database code is appended as a third part, e.g. user, pass and code DB1
                    // give user:pass:DB1.
                    if (!string.IsNullOrEmpty(ContextHelper.DatabaseCode))
                        authKey = authKey + ":" + ContextHelper.DatabaseCode;
                }
                else
                {
                    // Bearer mode uses the token itself both as the key and as the header value.
                    authKey = ContextHelper.BearerToken;
                }

                httpKey = authKey;

                // The database ID joins the cache key but not authKey, so the same login against
                // two databases gets two clients, each with its own DatabaseID header.
                if (ContextHelper.DatabaseID != Guid.Empty)
                    httpKey = string.Format("{0}:{1}", httpKey, ContextHelper.DatabaseID.ToString());
            }

            // Creates the map if it is null, under the same lock used for adding entries.
            lock (lockForClients)
            {
                if (clients == null)
                    clients = new ClientsDictionary();
            }

            // Clients are built once per key and their headers are fixed at creation, so later
            // context changes take effect only through a new key.
            if (!clients.ContainsKey(httpKey))
            {
                //Create HTTP Client
                var client = new HttpClient();
                // Responses are buffered up to 2^29 bytes (512 MiB); a larger body makes the read
                // fail.
                client.MaxResponseContentBufferSize = 536870912; //2^29.
                // Requests not answered within five minutes are cancelled.
                client.Timeout = TimeSpan.FromMinutes(5);

                if (ContextHelper.RestAuthorization == RestAuthorization.Bearer)
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authKey);
                }
                else
                {
                    // Basic credentials are the Base64 of the UTF-8 key, e.g. user:pass becomes
                    // dXNlcjpwYXNz; without authentication the key is empty, and so is the encoded
                    // value.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(authKey)));
                }

                if (ContextHelper.DatabaseID != Guid.Empty)
                {
                    // The database ID is also sent as its own DatabaseID header on every request
                    // from this client.
                    client.DefaultRequestHeaders.Add("DatabaseID", ContextHelper.DatabaseID.ToString());
                }

                //If entry is not in the list, add it
                lock (lockForClients)
                {
                    // The first check runs outside lockForClients, so two threads may both build a
                    // client for a new key. This second check, under the lock, keeps only the
                    // first, and reading back through the map below hands both threads the stored
                    // instance.
                    if (!clients.ContainsKey(httpKey))
                        clients.Add(httpKey, client);
                }
            }

            return clients[httpKey];
        }

        /// <summary>
        /// A value for a query string: escaped, and null sent as empty.
        /// </summary>
        protected static string EscapeQueryValue(string value)
        {
            // For instance "a b&c" becomes "a%20b%26c", so the value cannot split the query
            // string; null gives an empty string.
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        private static Uri InitUri(string uriSuffix)
        {
            // Base URL and suffix are joined with no separator added, so any slash must come from
            // one of them; the suffixes passed by these clients do not start with one.
            return new Uri(string.Format("{0}{1}", UriHelper.GetLorneLioWebApiURL(), uriSuffix));
        }

        /// <summary>
        /// Turns a response into T. A 401 throws with the service's error message; otherwise the
        /// body is read as an ApiMessageResponse&lt;T&gt;, a false Success throws with its error
        /// message, and the payload is taken by reflection.
        /// </summary>
        private static async Task<T> HandleApiMessageResponse<T>(HttpResponseMessage response)
        {
            T result;

            try
            {
                // The body is read first for every status, since both the 401 error and the normal
                // envelope come from it.
                var content = await response.Content.ReadAsStringAsync();

                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    var error = JsonSerialization.Deserialize<ApiError>(content, DateFormatHandling.IsoDateFormat, DateParseHandling.DateTime, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore);

                    // If the 401 body parses to null or has no message, a generic message is
                    // thrown instead.
                    if (error != null && !string.IsNullOrEmpty(error.Message))
                        throw new Exception(error.Message);
                    else
                        throw new Exception("Unauthorized user!");
                }

                var apiMessage = JsonSerialization.Deserialize<ApiMessageResponse<T>>(content, DateFormatHandling.IsoDateFormat, DateParseHandling.DateTime, DateTimeZoneHandling.Unspecified, NullValueHandling.Ignore);

                if (apiMessage == null)
                    throw new Exception("Invalid API message response format!");

                // A false Success becomes an exception carrying the service's own error text.
                if (!apiMessage.Success.Value)
                    throw new Exception(apiMessage.Error.Message);

                // The payload is the first envelope property, in reflection order, that is neither
                // Success nor null, so if more than one is set, the first listed wins.
                var returnValue = typeof(ApiMessageResponse<T>).GetProperties().Select(x => new { property = x.Name, value = x.GetValue(apiMessage) }).Where(x => x.value != null && x.property != "Success").FirstOrDefault();

                // With no such property the result is default(T): false for bool, 0 for int, null
                // for a reference type.
                if (returnValue != null)
                {
                    // JSON integers arrive as long, so they are narrowed to int unless T is long;
                    // when narrowed, values above int range throw OverflowException.
                    if (returnValue.value.GetType() == typeof(long) && typeof(T) != typeof(long) && typeof(T) != typeof(long?))
                    {
                        result = (T)(object)Convert.ToInt32(returnValue.value);
                    }
                    else
                    {
                        // Otherwise this is a plain cast, so the stored value's runtime type must
                        // match T; a boxed Guid fits Guid?, for instance.
                        result = (T)returnValue.value;
                    }
                }
                else
                    result = default(T);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Fails fast with a message naming the missing ContextHelper setting. The bearer token or
        /// Token is checked only for authenticated calls; the application type and then the
        /// deployment environment are checked for every call.
        /// </summary>
        private static void EnforceBaseClientSettings(bool isAuthenticationRequired)
        {
            if (isAuthenticationRequired)
            {
                if (ContextHelper.RestAuthorization == RestAuthorization.Bearer)
                {
                    if (string.IsNullOrEmpty(ContextHelper.BearerToken))
                        throw new Exception("The bearer token was not set in the ContextManager. A bearer token is required for proper usage of web API calls in Internal Service Clients." +
                            "Please set the Bearer Token in the ContextManager and try your call again.");
                }
                else
                {
                    if (ContextHelper.Token == null)
                        throw new Exception("The token was not set in the ContextManager. A token is required for proper usage of calls in Internal Service Clients." +
                           "Please set the Token in the ContextManager and try your call again.");
                }
            }

            if (ContextHelper.ApplicationType == ApplicationType.NotSet)
                throw new Exception("The application type was not set in the ContextManager. An application type is required for proper usage of Internal Service Clients." +
                    "Please set the ApplicationType in the ContextManager and try your call again.");

            if (ContextHelper.DeploymentEnvironment == Enums.DeploymentEnvironment.NotSet)
                throw new Exception("The deployment environment was not set in the ContextManager. A deployment environment is required for proper usage of Internal Service Clients." +
                   "Please set the Deployment Environment in the ContextManager and try your call again.");
        }
    }
}
