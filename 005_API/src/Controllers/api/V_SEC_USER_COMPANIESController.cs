/*
 * Generic CRUD endpoints for the V_SEC_USER_COMPANIES view, with the repository from
 * RepositoryFactory.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class V_SEC_USER_COMPANIESController : CommonController<V_SEC_USER_COMPANIES>
    {
    }
}
