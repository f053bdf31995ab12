/*
 * Generic CRUD endpoints for WH_INVOICE_LINES_TAXES rows through a repository from
 * RepositoryFactory.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class WH_INVOICE_LINE_TAXESController : CommonController<WH_INVOICE_LINES_TAXES>   
    {      
       
    }
}
