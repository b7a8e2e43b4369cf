/*
 * Holds one login: user name, secure password, SAML flag and IdP URL, cookie jar and last JWT HTTP
 * status. JwtStatusCode is a field so it can be passed as an out argument.
 */
using System.Net;
using System.Security;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public class Credentials
    {
        public string UserName { get; set; }
        public SecureString PwSecure { get; set; }
        public bool IsSaml { get; set; }
        public string ExternalSamlIdPUrl { get; set; }
        public CookieContainer CookieContainer = new CookieContainer();
        public HttpStatusCode JwtStatusCode;
    }
}
