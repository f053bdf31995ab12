/*
 * Generic CRUD endpoints for WH_ITEMS rows using WH_ITEMS_Repository.
 */
using API.Models;
using API.Models.Repository;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class WH_ITEMSController : CommonController<WH_ITEMS,WH_ITEMS_Repository>
    {
        
    }
}
