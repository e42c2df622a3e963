/*
 * Wraps a single HttpClient to call a JSON web service. GET methods read list bodies, and POST
 * methods serialize an ApiRequest to JSON and read back ApiResponse or ApiResponses objects. Each
 * HTTP call takes the same path: send the request, call EnsureSuccessStatusCode so that a non-2xx
 * status throws, read the body as a string, then deserialize it with Json.NET. URLs are built
 * either by CreateRequestUri, which resolves against BaseEndpoint, or by plain string
 * concatenation with BaseEndpoint or uriString, so a trailing slash on the base matters. All calls
 * on an instance share the same HttpClient, including the default headers that addHeaders changes.
 */
namespace LORMEREL
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    public class ApiClient
    {
        // Fields
        private readonly HttpClient _httpClient;

        // Properties
        public Uri BaseEndpoint { get; set; }
        /// <summary>
        /// Holds the raw string given to the string constructor. Only that constructor sets it, so
        /// PostToEndPointAsync and GetAnyEntities need an instance built from a string.
        /// </summary>
        private string uriString { get; set; }

        // Methods
        public ApiClient(Uri baseEndpoint)
        {
            if (baseEndpoint == null)
            {
                throw new ArgumentNullException("baseEndpoint");
            }
            this.BaseEndpoint = baseEndpoint;
            // The client has no BaseAddress, so every URL handed to it must already be absolute.
            this._httpClient = new HttpClient();
        }

        public ApiClient(string baseEndpoint)
        {
            this.uriString = baseEndpoint;
            if (baseEndpoint == null)
            {
                throw new ArgumentNullException("baseEndpoint");
            }
            // Uri(string) throws UriFormatException unless the text is a well-formed absolute URI.
            this.BaseEndpoint = new Uri(baseEndpoint);
            this._httpClient = new HttpClient();
        }

        public async Task<List<T>> GetAsync<T>(Uri requestUrl)
        {
            try
            {
                // With ResponseHeadersRead, the await finishes as soon as the headers arrive, and
                // ReadAsStringAsync then reads the whole body.
                HttpResponseMessage response = await this._httpClient.GetAsync(requestUrl, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                // The body must be a JSON array, since it is read as a List<T>.
                return JsonConvert.DeserializeObject<List<T>>(responseBody);
            }
            catch (Exception exception)
            {
                // Passes on to the caller an HttpRequestException from EnsureSuccessStatusCode,
                // network failures, and Json.NET errors from a body that does not match.
                throw exception;
            }
        }

        public async Task<List<T>> GetWithHeaderAsync<T>(string requestUrl, string pAuthHeader, string pAuthHeaderValue)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
                // The header goes on this request only, unlike addHeaders. Headers.Add throws if
                // the name is a content header such as Content-Type.
                request.Headers.Add(pAuthHeader, pAuthHeaderValue);
                HttpResponseMessage response = await this._httpClient.SendAsync(request);
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<List<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponses<T>> PostAsync<T>(Uri requestUrl, ApiRequest<T> content) where T : new()
        {
            try
            {
                // CreateHttpContent serializes the whole ApiRequest, wrapper included, using the
                // Microsoft date format.
                HttpResponseMessage response = await this._httpClient.PostAsync(requestUrl.ToString(), CreateHttpContent<T>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponses<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Works like PostAsync&lt;T&gt;, except the body is read as one ApiResponse&lt;T&gt;
        /// rather than ApiResponses&lt;T&gt;.
        /// </summary>
        public async Task<ApiResponse<T>> PostSingleAsync<T>(Uri requestUrl, ApiRequest<T> content) where T : new()
        {
            try
            {
                HttpResponseMessage response = await this._httpClient.PostAsync(requestUrl.ToString(), CreateHttpContent<T>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponses<T2>> PostToEndPointAsync<T2, T1>(string apiEndPoint, ApiRequest<T1> content) where T1 : new()
        {
            try
            {
                // The URL is built by concatenation, so uriString ending in "api/" plus
                // "items/list" gives "api/items/list", but without a slash on either side the two
                // segments run together. The request is serialized as T1 and the response is read
                // as ApiResponses<T2>.
                HttpResponseMessage response = await this._httpClient.PostAsync(uriString + apiEndPoint, CreateHttpContent<T1>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponses<T2>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponses<T2>> CreateEntitiesFromStringAsync<T2, T1>(string jsonString) where T1 : new()
        {
            try
            {
                // No HTTP request is made; the given string is deserialized directly, and the
                // returned task is already complete when the method returns. A null string makes
                // DeserializeObject throw.
                string responseBody = jsonString;
                return JsonConvert.DeserializeObject<ApiResponses<T2>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponse<T>> CreateEntityAsync<T>(ApiRequest<T> content) where T : new()
        {
            try
            {
                // The base must end with "/": a base ending "api/" gives "api/create", while one
                // ending "api" gives "apicreate".
                HttpResponseMessage response = await this._httpClient.PostAsync(BaseEndpoint.ToString() + "create", CreateHttpContent<T>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponse<T>> UpdateEntityAsync<T>(ApiRequest<T> content) where T : new()
        {
            try
            {
                // Uses the same concatenation rule as CreateEntityAsync, but with "update".
                HttpResponseMessage response = await this._httpClient.PostAsync(BaseEndpoint.ToString() + "update", CreateHttpContent<T>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponse<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Sends a body just like PostAsync&lt;T&gt; and reads the same ApiResponses&lt;T&gt; shape
        /// back.
        /// </summary>
        public async Task<ApiResponses<T>> PostAllAsync<T>(Uri requestUrl, ApiRequest<T> contentList) where T : new()
        {
            try
            {
                ApiResponses<T> responseList = new ApiResponses<T>();
                HttpResponseMessage response = await this._httpClient.PostAsync(requestUrl.ToString(), CreateHttpContent<T>(contentList));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponses<T>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public async Task<ApiResponses<T1>> PostAsync<T1, T2>(Uri requestUrl, ApiRequest<T2> content) where T2 : new()
        {
            try
            {
                // Sets a header on DefaultRequestHeaders before posting. It stays on every later
                // request from this instance, including the GET and other POST methods.
                addHeaders();
                HttpResponseMessage response = await _httpClient.PostAsync(requestUrl.ToString(), CreateHttpContent<T2>(content));
                response.EnsureSuccessStatusCode();
                string responseBody = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ApiResponses<T1>>(responseBody);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public Uri CreateRequestUri(string relativePath, string queryString = "")
        {
            try
            {
                // Standard URI resolution applies. If BaseEndpoint lacks a trailing slash, its
                // last segment is replaced, so a base ending "api/v1" with "items" gives
                // "api/items". An absolute relativePath replaces the base entirely.
                Uri endpointUri = new Uri(this.BaseEndpoint, relativePath);
                UriBuilder uriBuilder = new UriBuilder(endpointUri)
                {
                    Query = queryString
                };
                // UriBuilder's Query setter puts "?" in front of a non-empty value, so pass the
                // query without one. It also replaces any query carried by relativePath, and the
                // default empty string leaves no query.
                return uriBuilder.Uri;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private HttpContent CreateHttpContent<T>(ApiRequest<T> content) where T : new()
        {
            try
            {
                // A new settings object is built on every call. MicrosoftDateFormat writes
                // DateTime values in the "\/Date(...)\/" form instead of ISO 8601.
                string json = JsonConvert.SerializeObject(content, MicrosoftDateFormatSettings);
                // The resulting Content-Type is application/json with charset utf-8.
                return new StringContent(json, Encoding.UTF8, "application/json");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static JsonSerializerSettings MicrosoftDateFormatSettings
        {
            get
            {
                return new JsonSerializerSettings
                {
                    DateFormatHandling = DateFormatHandling.MicrosoftDateFormat
                };
            }
        }


        private void addHeaders()
        {
            // Remove has to come first because Add appends another value to an existing header
            // rather than replacing it, so repeated posts would otherwise stack values.
            _httpClient.DefaultRequestHeaders.Remove("userIP");
            _httpClient.DefaultRequestHeaders.Add("userIP", "192.168.1.1");
         
        }


        public async Task<ApiResponse<T>> GetAnyEntities<T>(ApiRequest<T> pRequest) where T : new()
        {

            try
            {
                // uriString is used as a format string with no arguments, so any brace in it
                // throws FormatException. Because it is absolute, it replaces BaseEndpoint in
                // CreateRequestUri, and the request goes to the exact string given at
                // construction, with no query.
                Uri uri = CreateRequestUri(string.Format(CultureInfo.InvariantCulture, uriString));

                // Posts to that URL through PostSingleAsync and reads back a single ApiResponse<T>.
                return await PostSingleAsync(uri, pRequest);

            }
            catch (Exception error)
            {
                throw error;
            }
        }
    }
}
