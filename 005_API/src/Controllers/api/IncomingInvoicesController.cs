/*
 * Serves the incoming-invoice view through a session-bound IncomingInvoices_Repository, offering
 * queryable listing, lookup by GUID and delete. Post does not insert anything. It loads the
 * underlying invoice through INVOICES_Repository and copies the posted DOC_ID into that invoice's
 * CUSTOMER_DOC_ID.
 */
using API.Models;
using API.Models.Repository;
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class IncomingInvoicesController : BasicController
    {

        [Queryable]
        public virtual IQueryable<V_IncomingInvoices> Get()
        {
            var repository = new IncomingInvoices_Repository();
            repository.SetSession(currentSession);
            IQueryable<V_IncomingInvoices> items = repository.Find().AsQueryable();

            return items;
        }

        public virtual V_IncomingInvoices Get(Guid id)
        {
            var repository = new IncomingInvoices_Repository();
            repository.SetSession(currentSession);

            var items = repository.Find(r=>r.GUID_RECORD == id);

            return items.FirstOrDefault();
        }

        public void Post(V_IncomingInvoices value)
        {
            var repository = new INVOICES_Repository();

            repository.SetSession(currentSession);
            // The posted view row must match an existing invoice by GUID. If none matches, the
            // request fails with an exception instead of creating a record.
            var invoice = repository.Find(r=>r.GUID_RECORD == value.GUID_RECORD).FirstOrDefault();
            if (invoice == null) { throw new Exception("Документ не существует"); }
            // This is the only value taken from the posted view; every other field of it is left
            // unused.
            invoice.CUSTOMER_DOC_ID = value.DOC_ID;
            repository.Edit(invoice);
            repository.Save();

        }

        [HttpDelete]
        public virtual void Delete(Guid id)
        {

            var repository = new IncomingInvoices_Repository();
            repository.SetSession(currentSession);
            var value = repository.Find(r => r.GUID_RECORD == id).FirstOrDefault();
            repository.Delete(value);
            repository.Save();
        }


    }
}
