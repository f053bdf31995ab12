/*
 * Accepts a Web API request only when its api_key value matches a stored session. The value is
 * read through HttpRequest's indexer, which looks in the query string, form, cookies and server
 * variables. On success the session goes into the route data under "session" and the key is added
 * to the action arguments. Otherwise the response becomes a 401 with a plain-text message.
 */
using API.Models;
using API.Models.Repository;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace API.Core.AuthorizeAttribute
{
    public class QuararexAuthorizeAttribute : System.Web.Http.AuthorizeAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (!Authenticate(actionContext))
            {
                HandleUnauthorizedRequest(actionContext);
            }
        }

        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            // The base handler sets its own 401 response first, and the lines below replace it
            // with one that carries a text body.
            base.HandleUnauthorizedRequest(actionContext);
            HttpResponseMessage response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            response.Content = new StringContent("Api key is not valid");
            actionContext.Response = response;
        }
        private bool Authenticate(HttpActionContext actionContext)
        {
            string api_key = HttpContext.Current.Request["api_key"];
            if (string.IsNullOrEmpty(api_key)) return false;

            SEC_SESSIONS_Repository sessionsRepository = new SEC_SESSIONS_Repository();
            // The lookup uses the key alone, unlike the controller's GetSession, which also passes
            // the client address.
            SEC_SESSIONS session = sessionsRepository.GetSession(api_key);

            if (session == null) return false;

            actionContext.ControllerContext.RouteData.Values["session"] = session;
            actionContext.ActionArguments.Add("api_key", api_key);

            return true;
        }

        private class QuararexAuthorize
        {
            public string api_key { get;set;}
        }
    }
}
