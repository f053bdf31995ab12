/*
 * Generic CRUD endpoints for WH_COMPANIES rows that use WH_COMPANIES_Repository for data access.
 */
using API.Models;
using API.Models.Repository;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class WH_COMPANIESController : CommonController<WH_COMPANIES,WH_COMPANIES_Repository>
    {
        
    }
}
