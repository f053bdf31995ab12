/*
 * Authorizes Web API requests that carry HTTP Basic credentials, using a helper that splits the
 * header. OnAuthorization calls Authenticate, which requires a secure or local request and an
 * Authorization header. Authenticate then parses the header into user name and password and, when
 * TryGetPrincipal succeeds, places the principal on the current HTTP context. Any failure ends the
 * request with a 401 and a WWW-Authenticate: Basic challenge.
 */
using API.Models.Repository;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace API.Core.AuthorizeAttribute
{
    public class BasicHttpAuthorizeAttribute : System.Web.Http.AuthorizeAttribute
    {
        /// <summary>
        /// The value is fixed to true, so the secure-connection check in Authenticate always
        /// applies. Local requests are still let through over plain HTTP.
        /// </summary>
        public bool RequireSsl
        {
            get { return true; }
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (!Authenticate(actionContext))
            {
                HandleUnauthorizedRequest(actionContext);
            }
        }

        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            // Throwing HttpResponseException stops the pipeline and sends this response as it is.
            throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.Unauthorized)
            {
                Headers = { { "WWW-Authenticate", "Basic" } }
            });
        }

        private bool Authenticate(HttpActionContext actionContext)
        {
            if (RequireSsl && !HttpContext.Current.Request.IsSecureConnection && !HttpContext.Current.Request.IsLocal)
            {
                return false;
            }
            if (!HttpContext.Current.Request.Headers.AllKeys.Contains("Authorization"))
            {
                return false;
            }

            var authHeader = HttpContext.Current.Request.Headers["Authorization"];
            IPrincipal principal;
            if (TryGetPrincipal(authHeader, out principal))
            {
                HttpContext.Current.User = principal;
                return true;
            }

            return false;
        }

        private bool TryGetPrincipal(string authHeader, out IPrincipal principal)
        {
            var creds = AuthHelper.ParseAuthHeader(authHeader);
            if (creds != null && TryGetPrincipal(creds[0], creds[1], out principal))
                return true;
            principal = null;
            return false;
        }

        private bool TryGetPrincipal(string username, string password, out IPrincipal principal)
        {
            principal = null;
            return true;
        }
    }

    internal class AuthHelper
    {
        /// <summary>
        /// Returns null for a missing header or one that does not start with "Basic". Otherwise it
        /// decodes the Base64 part as ASCII and splits it on ':'. For example, "Basic dTpw" decodes
        /// to "u:p" and gives ["u", "p"]. Invalid Base64 makes Convert.FromBase64String throw.
        /// </summary>
        public static string[] ParseAuthHeader(string authHeader)
        {
            if (string.IsNullOrEmpty(authHeader) ||
                authHeader.StartsWith("Basic") == false)
                return null;

            // Substring(6) skips "Basic" together with the space that follows it.
            string authHeaderVal = authHeader.Substring(6);

            string[] credentials = Encoding.ASCII.GetString(
                Convert.FromBase64String(authHeaderVal)).Split(new[] { ':' });

            // A password that contains ':' splits into more than two parts and is rejected. An
            // empty name or password is rejected as well.
            if (credentials.Length != 2 ||
                string.IsNullOrEmpty(credentials[0]) ||
                string.IsNullOrEmpty(credentials[1]))
                return null;

            return credentials;
        }
    }
}
