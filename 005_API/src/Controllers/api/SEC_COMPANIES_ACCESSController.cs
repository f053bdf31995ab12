/*
 * Generic CRUD Web API endpoints for SEC_COMPANIES_ACCESS rows, with the repository obtained from
 * RepositoryFactory.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
   public class SEC_COMPANIES_ACCESSController : CommonController<SEC_COMPANIES_ACCESS>
   {                    
        
   }
}
