using System;
using System.Linq;
using API.Models;
using System.Linq.Expressions;
using API.Models.Repository;
using System.Data.SqlClient;
using System.Data.Entity;

namespace API.Models.Repository
{
    /// <summary>
    /// Репозиторий для работы со входящими счетами (дословно исходящие от поставщика)
    /// </summary>
    public class IncomingInvoices_Repository : API.Models.Repository.GenericRepository<PartnerDbContext, V_IncomingInvoices>
    {

        /// <summary>
        /// Поиск счетов
        /// </summary>
        public override IQueryable<V_IncomingInvoices> Find(Expression<Func<V_IncomingInvoices, bool>> predicate)
        {
            // Включаем в выборку подчиненные таблицы
            IQueryable<V_IncomingInvoices> query = this._entities
                .V_IncomingInvoices
                .Include("COMPANY")
                .Include("CUSTOMER")
                .Include("LOCATION")
                .Include("LINES")
                .Include("LINES.ITEM")
                .Include("LINES.TAXES")
                .Include("LINES.TAXES.TAX")
                ;
            // The caller's predicate and the recipient filter are combined, so a caller cannot
            // widen the result past its own incoming invoices.
            if (predicate != null) { query = query.Where(predicate); }
            // Incoming invoices are those where the session company is the customer, so this
            // filters on CUSTOMER_GUID rather than COMPANY_GUID.
            if (this.session != null) { query = query.Where(r => r.CUSTOMER_GUID == session.COMPANY_GUID); }
            return query.AsQueryable<V_IncomingInvoices>();
        }

        /// <summary>
        /// Привязка входящего номера документа
        /// </summary>
        public void SetIncomingNumber(Guid Id, string IncomingNumber)
        {
            IQueryable<WH_INVOICES> invoices = _entities.WH_INVOICES;
            // Only the invoice whose mapped customer is the session company can be changed; any
            // other Id leaves nothing changed, and no error is raised.
            if (this.session != null) { invoices = invoices.Where(r => r.CUSTOMER_MAPPED_GUID == session.COMPANY_GUID); }
            var invoice = invoices.SingleOrDefault(r => r.GUID_RECORD == Id);
            if (invoice != null)
            {
                // The update stamps take the current time and user; the creation stamps stay.
                invoice.DATEUPDATE = DateTime.Now;
                if (this.session != null)
                {
                    invoice.USERUPDATE_GUID = session.USER_GUID;
                }
                invoice.CUSTOMER_DOC_ID = IncomingNumber;
                // The row is marked Modified as a whole, so every column is written (the creation
                // stamps with their loaded values), not only CUSTOMER_DOC_ID. This method saves
                // right away, unlike the other repository methods.
                _entities.Entry(invoice).State = System.Data.Entity.EntityState.Modified;
                _entities.SaveChanges();
            }
        }



    }
}
