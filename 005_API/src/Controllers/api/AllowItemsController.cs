/*
 * Web API endpoints that expose WH_ITEMS rows through ALLOW_ITEMS_Repository using the generic
 * CRUD actions.
 */
using API.Models;
using API.Models.Repository;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class AllowItemsController : CommonController<WH_ITEMS,ALLOW_ITEMS_Repository>
    {        
    }
}
