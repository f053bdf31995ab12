/*
 * Generic CRUD endpoints for WH_INVOICE_LINES rows, with the repository from RepositoryFactory.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class InvoiceLinesController : CommonController<WH_INVOICE_LINES>
    {
                
    }
}
