/*
 * Stores invoices issued by the session's company and reads them back with their related rows. Add
 * and Edit both end in the private InsertOrUpdate, which resolves the customer, location, items
 * and taxes by external key or name, writes them first, and then detaches the navigation objects
 * so that the final invoice write carries only their GUIDs. Add, Delete and InsertOrUpdate read
 * the session without a null check, so a session must be set before they are called. Delete only
 * stages a removal. Recode runs a stored procedure straight against the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using API.Models;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace API.Models.Repository
{

    /// <summary>
    /// Репозиторий для работы с исходящими счетами
    /// </summary>
    public class OutgoingInvoices_Repository : GenericRepository<PartnerDbContext, V_OutgoingInvoices>
    {

        public override void Add(V_OutgoingInvoices entity)
        {
            // Find applies both this predicate and its own session filter, so a DOC_ID only counts
            // as a duplicate within the session's company. A second upload of the same DOC_ID
            // throws before anything is written.
            if (Find(r => r.DOC_ID == entity.DOC_ID && r.COMPANY_GUID == this.session.COMPANY_GUID).Any()) { throw new Exception($"Документ с идентификатором {entity.DOC_ID} уже был загружен в систему"); }
            InsertOrUpdate(entity);
        }

        /// <summary>
        /// Callers get the invoice with its company, customer, location, lines, items and taxes.
        /// When a session is set, the results are limited to invoices the session company issued
        /// (COMPANY_GUID), not invoices it received.
        /// </summary>
        public override IQueryable<V_OutgoingInvoices> Find(Expression<Func<V_OutgoingInvoices, bool>> predicate)
        {
            IQueryable<V_OutgoingInvoices> query = _entities.V_OutgoingInvoices
                .Include("COMPANY")
                .Include("CUSTOMER")
                .Include("LOCATION")
                .Include("LINES")
                .Include("LINES.ITEM")
                .Include("LINES.TAXES")
                .Include("LINES.TAXES.TAX");
            if (predicate != null) { query = query.Where(predicate); }
            if (this.session != null) { query = query.Where(r => r.COMPANY_GUID == session.COMPANY_GUID); }
            return query.AsQueryable<V_OutgoingInvoices>();
        }

        public override void Edit(V_OutgoingInvoices entity)
        {
            // Unlike Add, this skips the DOC_ID duplicate check.
            InsertOrUpdate(entity);
        }

        public override void Delete(V_OutgoingInvoices entity)
        {
            // The row is looked up in the WH_INVOICES table, not the view, and only among the
            // session company's rows. An unknown GUID and another company's invoice both give the
            // same exception. The removal is only staged until the context is saved.
            var dbEntity = _entities.WH_INVOICES.SingleOrDefault(r => r.COMPANY_GUID == this.session.COMPANY_GUID && r.GUID_RECORD == entity.GUID_RECORD);
            if (dbEntity == null) { throw new Exception("Документ не существует"); }
            _entities.WH_INVOICES.Remove(dbEntity);
        }

        public void Recode(Guid INVOICE_GUID)
        {
            // The command runs immediately through the database connection, outside the change
            // tracker, so pending tracked changes are neither included nor saved by it.
            Context.Database.ExecuteSqlCommand("EXEC [dbo].[USP_SET_INVOICE_MAPPING] @INVOICE_GUID", new SqlParameter("INVOICE_GUID", INVOICE_GUID));
        }

        private void InsertOrUpdate(V_OutgoingInvoices entity)
        {
            // Fresh repositories are created on every call. The taxes repository gets no session,
            // and tax lookups below match on TAX_NAME alone.
            var customers_repo = new API.Models.Repository.WH_COMPANIES_Repository();
            var locations_repo = new API.Models.Repository.LOCATIONS_Repository();
            var items_repo = new API.Models.Repository.WH_ITEMS_Repository();
            var taxes_repo = new API.Models.Repository.Taxes_Repository();
            customers_repo.SetSession(session);
            locations_repo.SetSession(session);
            items_repo.SetSession(session);

            // The owning company always comes from the session, whatever the caller sent.
            entity.COMPANY_GUID = session.COMPANY_GUID;

            if (entity.CUSTOMER != null)
            {
                // A customer is matched by owner and EXT_KEY. SingleOrDefault throws if two
                // customers share the key. A match lends its GUID, so the upsert below targets the
                // existing row; otherwise a new GUID is issued.
                var customer = customers_repo.Find(r => r.OWNER_GUID == entity.COMPANY_GUID && r.EXT_KEY == entity.CUSTOMER.EXT_KEY).SingleOrDefault();
                if (customer != null)
                {
                    entity.CUSTOMER_GUID = customer.GUID_RECORD;
                    entity.CUSTOMER.GUID_RECORD = entity.CUSTOMER_GUID;
                    entity.CUSTOMER.OWNER_GUID = entity.COMPANY_GUID;

                }
                else
                {
                    entity.CUSTOMER_GUID = Guid.NewGuid();
                    entity.CUSTOMER.GUID_RECORD = entity.CUSTOMER_GUID;
                    entity.CUSTOMER.OWNER_GUID = entity.COMPANY_GUID;
                }
            }

            if (entity.LOCATION != null)
            {
                var location = locations_repo.Find(r => r.COMPANY_GUID == entity.COMPANY_GUID && r.EXT_KEY == entity.LOCATION.EXT_KEY).SingleOrDefault();
                if (location != null)
                {
                    entity.LOCATION_GUID = location.GUID_RECORD;
                    entity.LOCATION.GUID_RECORD = entity.LOCATION_GUID.Value;
                    entity.LOCATION.COMPANY_GUID = entity.COMPANY_GUID;
                }
                else
                {
                    entity.LOCATION_GUID = Guid.NewGuid();
                    entity.LOCATION.GUID_RECORD = entity.LOCATION_GUID.Value;
                    entity.LOCATION.COMPANY_GUID = entity.COMPANY_GUID;
                }
            }
            else
            {
                // With neither a LOCATION object nor a LOCATION_GUID, the company's default
                // location is used. If the company has none, a placeholder default is created and
                // saved at once, so later invoices find it through IS_DEFAULT.
                if (!entity.LOCATION_GUID.HasValue)
                {
                    var location = locations_repo.Find(r => r.COMPANY_GUID == entity.COMPANY_GUID && r.IS_DEFAULT).FirstOrDefault();
                    if (location != null)
                    {
                        entity.LOCATION_GUID = location.GUID_RECORD;
                        entity.LOCATION = location;
                    }
                    else
                    {
                        entity.LOCATION = new WH_LOCATIONS() { GUID_RECORD = Guid.NewGuid(), COMPANY_GUID = entity.COMPANY_GUID, EXT_KEY = "XXXXXXX", LOCATION_NAME = "<пусто>", IS_DEFAULT = true };
                        entity.LOCATION_GUID = entity.LOCATION.GUID_RECORD;
                        locations_repo.Add(entity.LOCATION);
                        locations_repo.Save();
                    }
                }
            }

            // Customer and location are written before the invoice so that the GUIDs it references
            // exist.
            InsertOrUpdate(entity.CUSTOMER);
            InsertOrUpdate(entity.LOCATION);

            // Both creation and update stamps are set to now on every call, for edits as well as
            // additions.
            entity.DATECREATE = DateTime.Now;
            entity.DATEUPDATE = DateTime.Now;
            if (this.session != null)
            {
                entity.USERCREATE_GUID = session.USER_GUID;
                entity.USERUPDATE_GUID = session.USER_GUID;
            }

            if (entity.LINES != null)
            {
                foreach (var line in entity.LINES)
                {
                    // A caller-supplied line GUID is kept. INVOICE_GUID copies entity.GUID_RECORD,
                    // which this method never generates, so the caller must supply it.
                    if (line.GUID_RECORD == Guid.Empty) { line.GUID_RECORD = Guid.NewGuid(); }
                    line.INVOICE_GUID = entity.GUID_RECORD;
                    line.DATECREATE = DateTime.Now;
                    line.DATEUPDATE = DateTime.Now;
                    if (this.session != null)
                    {
                        line.USERCREATE_GUID = session.USER_GUID;
                        line.USERUPDATE_GUID = session.USER_GUID;
                    }

                    if (line.ITEM != null)
                    {
                        // Items are resolved like customers, then upserted and saved immediately
                        // through this repository. ITEM is then nulled so the line keeps only
                        // ITEM_GUID.
                        var item = items_repo.Find(i=>i.COMPANY_GUID == entity.COMPANY_GUID && i.EXT_KEY == line.ITEM.EXT_KEY).SingleOrDefault();
                        if (item != null)
                        {
                            line.ITEM_GUID = item.GUID_RECORD;
                            line.ITEM.GUID_RECORD = line.ITEM_GUID.Value;
                            line.ITEM.COMPANY_GUID = entity.COMPANY_GUID;
                        }
                        else
                        {
                            line.ITEM_GUID = Guid.NewGuid();
                            line.ITEM.GUID_RECORD = line.ITEM_GUID.Value;
                            line.ITEM.COMPANY_GUID = entity.COMPANY_GUID;
                        }
                        InsertOrUpdate(line.ITEM);
                        Save();
                        line.ITEM = null;
                    }

                    if (line.TAXES != null && line.TAXES.Any())
                    {
                        foreach (var tax_line in line.TAXES)
                        {
                            // Each supplied tax is found by name or created and saved on the spot.
                            // TAX is then nulled so only TAX_GUID stays on the tax line.
                            var tax = taxes_repo.Find(i => i.TAX_NAME == tax_line.TAX.TAX_NAME).SingleOrDefault();
                            if (tax == null)
                            {
                                tax = new WH_TAXES() { GUID_RECORD = Guid.NewGuid(), TAX_NAME = tax_line.TAX.TAX_NAME };
                                tax.DATECREATE = DateTime.Now;
                                tax.DATEUPDATE = DateTime.Now;
                                if (this.session != null)
                                {
                                    tax.USERCREATE_GUID = session.USER_GUID;
                                    tax.USERUPDATE_GUID = session.USER_GUID;
                                }
                                taxes_repo.InsertOrUpdate(tax);
                                taxes_repo.Save();
                            }
                            if (tax_line.GUID_RECORD == Guid.Empty) { tax_line.GUID_RECORD = Guid.NewGuid(); }
                            tax_line.INVOICE_LINE_GUID = line.GUID_RECORD;
                            tax_line.TAX_GUID = tax.GUID_RECORD;
                            tax_line.DATECREATE = DateTime.Now;
                            tax_line.DATEUPDATE = DateTime.Now;
                            if (this.session != null)
                            {
                                tax_line.USERCREATE_GUID = session.USER_GUID;
                                tax_line.USERUPDATE_GUID = session.USER_GUID;
                            }
                            tax_line.TAX = null;
                        }
                        // Lines that brought their own taxes skip the default tax below.
                        continue;
                    }
                    // Создание НДС
                    {
                        // A line with a null or empty TAXES collection gets exactly one tax row,
                        // named "НДС", created once if missing.
                        var tax = taxes_repo.Find(i => i.TAX_NAME == "НДС").SingleOrDefault();
                        if (tax == null)
                        {
                            tax = new WH_TAXES() { GUID_RECORD = Guid.NewGuid(), TAX_NAME = "НДС" };
                            tax.DATECREATE = DateTime.Now;
                            tax.DATEUPDATE = DateTime.Now;
                            if (this.session != null)
                            {
                                tax.USERCREATE_GUID = session.USER_GUID;
                                tax.USERUPDATE_GUID = session.USER_GUID;
                            }
                            taxes_repo.InsertOrUpdate(tax);
                            taxes_repo.Save();
                        }

                        // The amount is copied from the line and not computed from the rate. For
                        // example, TAX_TOTAL 18.00 gives one row with AMOUNT 18.00 and RATE 0.18,
                        // and TAX_TOTAL 5.00 still gets RATE 0.18.
                        var tax_line = new WH_INVOICE_LINES_TAXES() { GUID_RECORD = Guid.NewGuid(), AMOUNT = line.TAX_TOTAL, INVOICE_LINE_GUID = line.GUID_RECORD, RATE = 0.18M, TAX_GUID = tax.GUID_RECORD, TAX = null};
                        tax_line.DATECREATE = DateTime.Now;
                        tax_line.DATEUPDATE = DateTime.Now;
                        if (this.session != null)
                        {
                            tax_line.USERCREATE_GUID = session.USER_GUID;
                            tax_line.USERUPDATE_GUID = session.USER_GUID;
                        }
                        // Any empty collection the caller sent is replaced by this single-element
                        // array.
                        line.TAXES = new[] {tax_line};
                    }

                }
            }

            // Обнуление возможно установленных объектов
            entity.COMPANY = null;
            // The related rows were written above, so only CUSTOMER_GUID and LOCATION_GUID need to
            // reach the final write.
            entity.CUSTOMER = null;
            entity.LOCATION = null;

            // The generic upsert writes the invoice with its lines and tax lines still attached.
            // Whether this is an insert or an update is decided there.
            InsertOrUpdate<V_OutgoingInvoices>(entity);
        }
    }
}
