/*
 * Web API endpoints for the outgoing-invoice view, each one opening a session-bound
 * OutgoingInvoices_Repository. Post and Put follow the same steps. An empty GUID is replaced with
 * a new one, the row goes to Edit rather than Add, changes are saved, and Recode then runs on that
 * GUID. The two differ only by HTTP verb.
 */
using API.Models;
using API.Models.Repository;
using System;
using System.Linq;
using System.Net.Http;
using System.Transactions;
using System.Web;
using System.Web.Http;

namespace API.Controllers.api
{
    public class OutgoingInvoicesController : BasicController
    {

        /// <summary>
        /// [Queryable] applies the client's OData query options to the returned IQueryable.
        /// </summary>
        [Queryable]
        public virtual IQueryable<V_OutgoingInvoices> Get()
        {
            OutgoingInvoices_Repository repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);
            IQueryable<V_OutgoingInvoices> items = repository.Find().AsQueryable();

            return items;
        }

        public virtual V_OutgoingInvoices Get(Guid id)
        {
            OutgoingInvoices_Repository repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);

            IQueryable<V_OutgoingInvoices> items = repository.Find(r => r.GUID_RECORD == id);

            return items.FirstOrDefault();

        }

        public void Post(V_OutgoingInvoices value)
        {
            var repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);

            // For example, a row posted with Guid.Empty gets a fresh GUID before Edit, while a row
            // that already carries a GUID keeps it.
            if (value.GUID_RECORD == Guid.Empty)
                value.GUID_RECORD = Guid.NewGuid();

            repository.Edit(value);
            repository.Save();
            // Recode runs after Save and receives the GUID set above, including one just generated
            // in this request.
            repository.Recode(value.GUID_RECORD);
        }

        public void Put(V_OutgoingInvoices value)
        {
            var repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);
            
            if (value.GUID_RECORD == Guid.Empty)
                value.GUID_RECORD = Guid.NewGuid();
            repository.Edit(value);
            repository.Save();
            repository.Recode(value.GUID_RECORD);

        }

        [HttpDelete]
        public virtual void Delete(Guid id)
        {

            var repository = new OutgoingInvoices_Repository();
            repository.SetSession(currentSession);
            var value = repository.Find(r => r.GUID_RECORD == id).FirstOrDefault();
            repository.Delete(value);
            repository.Save();
        }

    }
}
