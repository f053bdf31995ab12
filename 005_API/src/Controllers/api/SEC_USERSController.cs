/*
 * Generic CRUD Web API endpoints for SEC_USERS rows through a factory-built repository.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class SEC_USERSController : CommonController<SEC_USERS>    
    {       
        
    }
}
