/*
 * Generic CRUD endpoints over the incoming and outgoing invoice line views, with repositories from
 * RepositoryFactory.
 */
using API.Models;
using API.Models.Repository;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class IncomingInvoiceLinesController : CommonController<V_IncomingInvoiceLines>
    {
       
    }

    public class OutgoingInvoiceLinesController : CommonController<V_OutgoingInvoiceLines>
    {

    }
}
