/*
 * Base for the Web API controllers, guarded by the authorize attribute. currentSession reads the
 * object stored under the "session" route value and is null if nothing was stored there.
 */
using API.Core;
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.ServiceModel;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    [API.Core.AuthorizeAttribute.QuararexAuthorize]
    public class BasicController : ApiController
    {
        public SEC_SESSIONS currentSession
        {
            get
            {
                return (SEC_SESSIONS)ControllerContext.RouteData.Values["session"];
            }
        }

        public BasicController()
        {
            var repository = new SEC_SESSIONS_Repository();
           
        }
        
    }
}
