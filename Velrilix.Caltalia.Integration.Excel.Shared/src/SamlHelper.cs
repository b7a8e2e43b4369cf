/*
 * Handles cookie-based SAML/JWT authentication against the integration server. CheckSamlAuth asks
 * the OData ready endpoint whether SAML2 is configured and which URL the login window should open.
 * UpdateAuthDetails reads the JWT's remaining lifetime, and ScheduleJwtRenewal arms one shared
 * static timer to fire 25 seconds before expiry. The timer handler calls the request-extension
 * endpoint and feeds the response back into UpdateAuthDetails, so each successful renewal
 * schedules the next. Cookies come from the WinINet store; requests go through CreateRequest and
 * GetResponse, which wraps WebException in an Exception carrying status and body. Shared state
 * lives in UserSettings and the static timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using Velrilix.Caltalia.Integration.Excel.Shared;
using Newtonsoft.Json.Linq;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class SamlHelper
    {
        /// <summary>
        /// size is in/out: it goes in as the buffer capacity and comes back as the length written,
        /// or as the length needed when the buffer was too small.
        /// </summary>
        [DllImport(@"wininet.dll", SetLastError = true)]
        public static extern bool InternetGetCookieEx(string url, string cookieName,
            StringBuilder cookieData, ref int size, int dwFlags, IntPtr lpReserved);

        /// <summary>
        /// Asks WinINet to include HttpOnly cookies, which it otherwise leaves out.
        /// </summary>
        private const int InternetCookieHttponly = 0x00002000; // retrieved from InternetGetCookieEx

        public const string CookieName = "CALTALIA_JWT";
        
        /// <summary>
        /// Seconds cut from the JWT's remaining lifetime; a lifetime at or below this is refused by
        /// UpdateAuthDetails.
        /// </summary>
        private const int  JwtRenewalPreemptInSecs = 25;

        /// <summary>
        /// One timer for the whole process, created on the first ScheduleJwtRenewal and reused
        /// afterwards.
        /// </summary>
        public static Timer JwtRenewalTimer { get; set; }
        /// <summary>
        /// System.Timers raises Elapsed on pool threads; this flag makes a callback that arrives
        /// mid-renewal return at once.
        /// </summary>
        private static bool _isRenewing = false;

        /// <summary>
        /// Reads the cookies for uri into a 1024-character buffer without retrying. Returns null on
        /// failure or when there are none; otherwise "a=1; b=2" comes back as "a=1, b=2".
        /// </summary>
        public static string GetGlobalCookies(string uri)
        {
            var cookieSize = 1024;

            var cookieData = new StringBuilder(cookieSize);
            if (!InternetGetCookieEx(uri, null, cookieData, ref cookieSize, InternetCookieHttponly, IntPtr.Zero)
                || cookieData.Length <= 0) return null;

            return cookieData.ToString().Replace(';', ',');
        }

        /// <summary>
        /// Returns true only when the mode is saml2 and a login URL can be chosen. JwtStatusCode is
        /// updated by the call even when false is returned. IsSaml and ExternalSamlIdPUrl are set
        /// only on true. Exceptions from GetJson propagate to the caller.
        /// </summary>
        public static bool CheckSamlAuth(Credentials credentials)
        {
            var json = SamlHelper.GetJson(
                UserSettings.VelrilixIntegration_ODataIsReadyUrl,
                credentials.CookieContainer,
                out credentials.JwtStatusCode
            );

            if (!json.ContainsKey("ConfiguredAuthenticationMode")) return false;

            if (!((string)json["ConfiguredAuthenticationMode"])
                .Equals("saml2", StringComparison.InvariantCultureIgnoreCase)) return false;

            if (!json.ContainsKey("SamlOptions")) return false;

            var samlResult = json["SamlOptions"];
            string url = null;
            if (samlResult != null)
            {
                // A missing Method reads as empty, so it takes the ExternalAuthenticationUrl
                // branch.
                if (((string)samlResult["Method"] ?? "").Equals("Post", StringComparison.InvariantCultureIgnoreCase))
                {
                    // all external IdP providers must go through our local authentication gateway
                    // we don't know how the IdP provider will react when rendering the HTML spec
                    url = UserSettings.VelrilixIntegration_RootUrl + "auth.aspx";
                }
                else
                {
                    // there is a case where VELRILIX toggle was turned off, but GC toggle was turned on
                    // in that case, GC toggle and external url will not be set, so we're not covering that 
                    url = (string)samlResult["ExternalAuthenticationUrl"];
                }

            }

            // Don't proceed if IsSaml is true, but no ExternalAuthenticationUrl from OData
            if (string.IsNullOrEmpty(url)) return false;

            credentials.IsSaml = true;
            credentials.ExternalSamlIdPUrl = url;
            return true; 
        }

        // this function can return us two different types of json object
        // if the json contains an authentication details sub-object, use that
        // otherwise use the main json object
        public static bool UpdateAuthDetails(Credentials credentials, IDictionary<string, JToken> jsonResponse = null)
        {
            // With no response passed in, fetches the ready endpoint itself. Example: Remaining
            // 300 gives JwtRenewalInterval (300 - 25) * 1000 = 275000 ms; Remaining 20 returns
            // false and leaves the timer as it was.
            if (jsonResponse == null)
            {
                jsonResponse = SamlHelper.GetJson(
                    UserSettings.VelrilixIntegration_ODataIsReadyUrl,
                    credentials.CookieContainer,
                    out credentials.JwtStatusCode
                );
            }

            JToken authDetails = null;
            if (jsonResponse.ContainsKey("AuthenticationDetails"))
            {
                authDetails = jsonResponse["AuthenticationDetails"];
            }
            else if (jsonResponse.ContainsKey("Remaining"))
            {
                // Works because ConvertToJson yields a JObject. Any other dictionary casts to null
                // and leads to false.
                authDetails = jsonResponse as JToken;
            }
            // An empty object has no values, so it is refused here.
            if (authDetails == null || !authDetails.HasValues) return false;

            var username = authDetails["UserName"];
            // UserName is updated even if a later check returns false.
            if (username != null) credentials.UserName = (string)username;

            var jwtTimeRemaining = authDetails["Remaining"];
            if (jwtTimeRemaining == null) return false;

            double remainingSecs;
            // Parsed with the current culture; a non-numeric Remaining returns false.
            if (!double.TryParse(jwtTimeRemaining.ToString(), out remainingSecs)) return false;

            if (remainingSecs <= JwtRenewalPreemptInSecs) return false;

            // Pre-empt 25 sec before the actual JWT expiry
            UserSettings.JwtRenewalInterval = (remainingSecs - JwtRenewalPreemptInSecs) * 1000;
            
            ScheduleJwtRenewal(credentials);
            return true;
        }


        /// <summary>
        /// The Elapsed handler is attached only when the timer is created, so repeated scheduling
        /// adds no duplicate handlers. Credentials are published to UserSettings for the handler to
        /// read. The timer runs only when the last status was OK.
        /// </summary>
        public static void ScheduleJwtRenewal(Credentials credentials)
        {
            if (JwtRenewalTimer == null)
            {
                JwtRenewalTimer = new Timer();
                JwtRenewalTimer.Elapsed += JwtRenewalTimer_Elapsed;
            }

            // Setting Interval on a running timer restarts its countdown. The value is always
            // above zero when it comes from UpdateAuthDetails.
            JwtRenewalTimer.Interval = UserSettings.JwtRenewalInterval;
            UserSettings.Credentials = credentials;
            JwtRenewalTimer.Enabled = credentials.JwtStatusCode == HttpStatusCode.OK;
        }

        // JWT needs occasional renewal as the JWT Token gets near expiry
        private static void JwtRenewalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Skips a callback while another renewal is in progress.
            if (_isRenewing) return;
            try
            {
                _isRenewing = true;

                // A failure recorded earlier stops further renewal attempts.
                if (UserSettings.Credentials.JwtStatusCode != HttpStatusCode.OK) return;
                // The extension endpoint's JSON is handed to UpdateAuthDetails, which reads the
                // new lifetime and reschedules the timer.
                var jsonResponse = SamlHelper.GetJson(
                    UserSettings.VelrilixIntegration_ODataRequestExtensionUrl,
                    UserSettings.Credentials.CookieContainer,
                    out UserSettings.Credentials.JwtStatusCode
                );

                if (UserSettings.Credentials.JwtStatusCode != HttpStatusCode.OK) return;
                
                var isOk = UpdateAuthDetails(UserSettings.Credentials, jsonResponse);
                // MultipleChoices serves here as a generic non-OK marker. The finally block then
                // sets UserSettings.RenewSamlAuthentication whenever the status is not OK.
                if (!isOk) UserSettings.Credentials.JwtStatusCode = HttpStatusCode.MultipleChoices;
            }
            catch (Exception)
            {
                // Any exception, including the one GetResponse wraps around a WebException, counts
                // as a failed renewal.
                UserSettings.Credentials.JwtStatusCode = HttpStatusCode.MultipleChoices;
            }
            finally
            {
                // clean-up
                UserSettings.RenewSamlAuthentication = UserSettings.Credentials.JwtStatusCode != HttpStatusCode.OK;
                _isRenewing = false;
            }
        }

        /// <summary>
        /// Starts with a 128K-character buffer. If the call fails it retries once with the size
        /// WinINet reported, and returns null if that also fails or nothing was read.
        /// </summary>
        public static CookieContainer GetCookieContainer(Uri uri)
        {
            var cookieSize = 128 * 1024;
            var cookieData = new StringBuilder(cookieSize);
            if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref cookieSize, InternetCookieHttponly, IntPtr.Zero))
            {
                if (cookieSize < 0) return null;
                cookieData = new StringBuilder(cookieSize);
                if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref cookieSize, InternetCookieHttponly, IntPtr.Zero))
                    return null;
            }

            if (cookieData.Length <= 0) return null;

            var collection = new CookieContainer();
            // SetCookies splits on commas, hence the semicolon swap; the cookies are scoped to
            // uri.
            collection.SetCookies(uri, cookieData.ToString().Replace(';', ','));
            return collection;
        }

        /// <summary>
        /// Adds the cookie to the given container or to a new one. A null cookie returns the
        /// container unchanged.
        /// </summary>
        public static CookieContainer GetCookieContainer(Cookie jwtCookie, CookieContainer container = null)
        {
            if (container == null) container = new CookieContainer();
            if (jwtCookie != null) container.Add(jwtCookie);
            return container;
        }

        /// <summary>
        /// A null or empty name falls back to CookieName. Matching ignores case, and the result is
        /// null when no cookie matches.
        /// </summary>
        public static Cookie GetCookie(Uri uri, string cookieName = "")
        {
            if (string.IsNullOrEmpty(cookieName))
                cookieName = CookieName;
            return GetCookieCollection(uri)
                .FirstOrDefault(cookie => cookie.Name
                .Equals(cookieName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Never returns null; gives an empty sequence when no cookies could be read.
        /// </summary>
        public static IEnumerable<Cookie> GetCookieCollection(Uri uri)
        {
            var container = GetCookieContainer(uri);
            if (container == null) return Enumerable.Empty<Cookie>();
            return container.GetCookies(uri).Cast<Cookie>();
        }

        public static string Get(string endpoint, CookieContainer cookies, out HttpStatusCode statusCode)
        {
            // Sends a GET with no body.
            return CallRest(endpoint, HttpMethod.Get, cookies, out statusCode);
        }

        // this function will never allow null to be returned. It will throw an exception.
        public static IDictionary<string, JToken> GetJson(string endpoint, CookieContainer cookies, out HttpStatusCode statusCode)
        {
            // An empty body becomes an empty dictionary through ConvertToJson.
            var result = SamlHelper.Get(endpoint, cookies, out statusCode);
            return SamlHelper.ConvertToJson(result);
        }

        /// <summary>
        /// The default empty json means no request body is written.
        /// </summary>
        private static string CallRest(string endpoint, HttpMethod method, CookieContainer cookies, out HttpStatusCode statusCode, string json = "")
        {
            var request = CreateRequest(endpoint, method, cookies);
            return GetResponse(request, json, out statusCode);
        }

        // this function will never return null;
        public static IDictionary<string, JToken> ConvertToJson(string response)
        {
            // Null or empty text becomes "{}", so the result is an empty JObject.
            if (string.IsNullOrEmpty(response)) response = "{}";
            return JObject.Parse(response);
        }

        private static string GetResponse(HttpWebRequest httpWebRequest, string json, out HttpStatusCode statusCode)
        {
            return string.IsNullOrEmpty(json)
                ? GetResponse(httpWebRequest, out statusCode)
                : GetResponseWithBody(httpWebRequest, json, out statusCode);
        }

        /// <summary>
        /// The request stream must be written before GetResponse sends the request. StreamWriter
        /// encodes the body as UTF-8.
        /// </summary>
        public static string GetResponseWithBody(HttpWebRequest httpWebRequest, string json, out HttpStatusCode statusCode)
        {
            using (var sw = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                sw.Write(json);
                sw.Flush();
                sw.Close();

                return GetResponse(httpWebRequest, out statusCode);
            }
        }

        public static string GetResponse(HttpWebRequest httpWebRequest, out HttpStatusCode statusCode)
        {
            try
            {
                var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;

                // A response that is not an HttpWebResponse is reported as MultipleChoices.
                statusCode = httpResponse == null
                    ? HttpStatusCode.MultipleChoices
                    : httpResponse.StatusCode;

                return ReadResponseBody(httpResponse);
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;

                var message = $"Message: {ex.Message}\r\nException Status: {ex.Status}";

                // The HTTP status line is added only for protocol errors that carry a response.
                // The body is added in every case, and the WebException becomes the inner
                // exception.
                if (ex.Status == WebExceptionStatus.ProtocolError && response != null)
                    message += $"Response Status: {response.StatusCode} - {response.StatusDescription}\r\n";

                message += $"Response Body: {ReadResponseBody(response)}\r\n";
                throw new Exception(message, ex);
            }
        }

        private static string ReadResponseBody(HttpWebResponse httpResponse)
        {
            // Placeholder text keeps the error message readable when there is no response.
            if (httpResponse == null) return "No response object was returned.";

            using (var responseStream = httpResponse.GetResponseStream())
            {
                if (responseStream == null) return null;

                using (var responseReader = new StreamReader(responseStream))
                {
                    return responseReader.ReadToEnd();
                }
            }
        }

        public static void AddAuthHeader(WebRequest request, string authorizationHeader)
        {
            // Replaces any Authorization header already present.
            request.Headers["Authorization"] = authorizationHeader;
        }

        public static HttpWebRequest CreateRequest(string endpoint, HttpMethod method,
            CookieContainer cookies = null,
            HttpContentType? contentType = null, HttpAccept? accept = null)
        {
            // The content type defaults to the Json member's DefaultValue string. A null cookies
            // value leaves cookie handling off, and a null accept leaves Accept unset.
            var request = (HttpWebRequest)WebRequest.Create(endpoint);
            // When SuppressCertificateErrors is on, this request validates certificates through
            // AcceptAllCertificates.
            if (UserSettings.SuppressCertificateErrors)
                request.ServerCertificateValidationCallback = VelrilixIntegrationService.Service.AcceptAllCertificates;

            request.ContentType = contentType == null
                ? HttpContentType.Json.Value()
                : contentType.Value.Value();

            request.Method = method.Method();
            request.CookieContainer = cookies;

            if (accept != null) request.Accept = accept.Value.Value();

            return request;
        }

    }
}
