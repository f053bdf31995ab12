/*
 * Web API CRUD endpoints over WH_COMPANIES that use Companies_Repository for data access.
 */
using System.Web;
using System.Web.Http;
using API.Models;
using API.Models.Repository;

namespace API.Controllers.api
{
    public class CompaniesController : CommonController<WH_COMPANIES, Companies_Repository>
    {

    }
}
