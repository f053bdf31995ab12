/*
 * Maintains WH_ITEMS_MAPPING, a table with one uniqueidentifier column per company, named by that
 * company's GUID, where each row links items of different companies to one another. Queries are
 * raw SQL run through Context.Database, with column names spliced in by string.Format, while
 * single item lookups use the EF sets. GetUnbinding lists unmatched items on the session company's
 * incoming invoices, the two GetMapping overloads read a mapping row back, and SetMapping creates
 * or merges rows and then recodes invoices that touch either item. Each method except SetMapping
 * reads session, so it must be set before they are called.
 */
using API.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class ITEMS_MAPPING_Repository : GenericRepository<PartnerDbContext, ITEMS_MAPPING>
    {
        /// <summary>
        /// Возвращает список товаров, которые не сопоставлены с другими товарами
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ITEM_COMPANY> GetUnbinding()
        {
            // Selects distinct items on lines of invoices whose CUSTOMER_MAPPED_GUID is the
            // session company, keeping lines whose ITEM_MAPPED_GUID is null or zeroed; the left
            // joins keep lines whose item or company row is missing, leaving those names null.
            string SQL = @"
            SELECT
	            DISTINCT COMPANY_GUID, COMPANY_NAME, ITEM_GUID, ITEM_NAME
            FROM 
	            WH_INVOICE_LINES
	            LEFT JOIN WH_ITEMS ON WH_INVOICE_LINES.ITEM_GUID = WH_ITEMS.GUID_RECORD
	            LEFT JOIN WH_COMPANIES ON WH_ITEMS.COMPANY_GUID = WH_COMPANIES.GUID_RECORD
            WHERE
	            EXISTS (SELECT 1 FROM WH_INVOICES 
		            WHERE 1 = 1
			            AND WH_INVOICES.GUID_RECORD = WH_INVOICE_LINES.INVOICE_GUID 
			            AND CUSTOMER_MAPPED_GUID = {0})
	            AND (ITEM_MAPPED_GUID IS NULL
		            OR ITEM_MAPPED_GUID = '00000000-0000-0000-0000-000000000000')";

            // Here {0} is a SqlQuery parameter placeholder, so the session company GUID is passed
            // as a parameter rather than written into the text.
            return Context.Database.SqlQuery<ITEM_COMPANY>(SQL, session.COMPANY_GUID);
        }

        /// <summary>
        /// Returns the session company's counterpart of ITEM_GUID together with the item's own
        /// name, company and article; an unknown item yields an object holding only ITEM_GUID.
        /// </summary>
        public ITEM_COMPANY_MAP GetMapping(Guid ITEM_GUID)
        {
            var Item = _entities.WH_ITEMS.Include("COMPANY").SingleOrDefault(r => r.GUID_RECORD == ITEM_GUID);
            if (Item == null) return new ITEM_COMPANY_MAP { ITEM_GUID = ITEM_GUID };

            // The row is found through the item's own company column ([{1}] = '{2}'), and the
            // session company's column [{0}] on that row gives the mapped item, whose name and
            // article come from the join.
            string SQL = @"
            SELECT 
                [{0}] MAP_ITEM_GUID,
                ITEM_NAME MAP_ITEM_NAME,
                ARTICLE MAP_ARTICLE
            FROM WH_ITEMS_MAPPING
	            LEFT JOIN WH_ITEMS ON [{0}] = WH_ITEMS.GUID_RECORD
            WHERE
                1 = 1
                AND [{1}] = '{2}'
            ";

            // For an item of company A viewed by company B, the query reads column [B] of the row
            // where [A] equals the item GUID.
            SQL = string.Format(SQL, session.COMPANY_GUID, Item.COMPANY_GUID, ITEM_GUID);

            // SingleOrDefault throws if more than one mapping row holds the item in its company
            // column.
            var Mapping = Context.Database.SqlQuery<ITEM_COMPANY_MAP>(SQL).SingleOrDefault();

            // No row means no mapping, so MAP_ITEM_GUID and MAP_ITEM_NAME stay unset.
            if (Mapping == null)
            {
                return new ITEM_COMPANY_MAP
                {
                    ITEM_GUID = ITEM_GUID,
                    ITEM_NAME = Item.ITEM_NAME,
                    COMPANY_GUID = Item.COMPANY_GUID,
                    COMPANY_NAME = Item.COMPANY.COMPANY_NAME,
                    MAP_ARTICLE = Item.ARTICLE
                };
            }
            else
            {
                Mapping.ITEM_GUID = ITEM_GUID;
                Mapping.ITEM_NAME = Item.ITEM_NAME;
                Mapping.COMPANY_GUID = Item.COMPANY_GUID;
                Mapping.COMPANY_NAME = Item.COMPANY.COMPANY_NAME;
                // In both branches MAP_ARTICLE ends up as the item's own article, replacing any
                // value read from the mapped item.
                Mapping.MAP_ARTICLE = Item.ARTICLE;

                return Mapping;
            }
        }

        /// <summary>
        /// Возвращает список сопоставлений
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ITEMS_MAPPING> GetMapping(Guid COMPANY_GUID, Guid ITEM_GUID)
        {
            // Lists, for the mapping row where COMPANY_GUID's column equals ITEM_GUID, one entry
            // per allowed company with that company's linked item; both helper repositories get
            // this session so their filters match the caller's.
            SEC_COMPANIES_ACCESS_Repository securityRepository = new SEC_COMPANIES_ACCESS_Repository();
            ALLOW_ITEMS_Repository allow_items_repository = new ALLOW_ITEMS_Repository();

            securityRepository.SetSession(this.session);
            allow_items_repository.SetSession(this.session);

            // Only companies with IS_ALLOWED become columns in the query.
            var SecurityEntities = securityRepository.Find(r => r.IS_ALLOWED == true).ToList();
            // Without allowed companies there is no column to unpivot.
            if (!SecurityEntities.Any()) return new List<ITEMS_MAPPING>();

            // UNPIVOT turns each listed company column into a (COMPANY_GUID, ITEM_GUID) row and
            // drops NULL cells; the column name becomes COMPANY_GUID, is cast back to
            // uniqueidentifier and also fills GUID_RECORD.
            var SQL = @"
            SELECT 			
	            CAST(MAP.COMPANY_GUID AS uniqueidentifier) GUID_RECORD,
	            CAST(MAP.COMPANY_GUID AS uniqueidentifier) COMPANY_GUID,
	            MAP.ITEM_GUID
            FROM   
                (SELECT 
		            GUID_RECORD,
		            {2}
	            FROM WH_ITEMS_MAPPING
	            WHERE
		            [{0}] = '{1}') p  
                UNPIVOT  
		            (ITEM_GUID FOR COMPANY_GUID IN (
		            {2})
		            )  AS MAP";

            // With two allowed companies X and Y, {2} becomes "[X], [Y]", used both as the inner
            // select list and as the UNPIVOT IN list.
            SQL = String.Format(SQL, 
                COMPANY_GUID.ToString(), 
                ITEM_GUID.ToString(),
                String.Join(", ", SecurityEntities.Select(r => String.Format("[{0}]", r.ALLOW_TO_GUID.ToString()))));

            IEnumerable<ITEMS_MAPPING> Entities = Context.Database.SqlQuery<ITEMS_MAPPING>(SQL);

            // This Select is deferred: the SQL and the per-row lookups run only when the caller
            // enumerates, again on each enumeration, and every row issues a separate ALLOW_ITEMS
            // query.
            Entities = Entities.Select(r =>
            {
                // SingleOrDefault throws if more than one allowed item matches; with none, ITEM is
                // left unset.
                var Item = allow_items_repository.Find(n => n.COMPANY_GUID == r.COMPANY_GUID && n.GUID_RECORD == r.ITEM_GUID).SingleOrDefault();

                if (Item != null)
                {
                    r.ITEM = Item;
                }

                return r;
            });

            return Entities;
        }

        /// <summary>
        /// Сопоставление
        /// </summary>
        /// <param name="ITEM_GUID"></param>
        /// <param name="SUPPLIER_ITEM_GUID"></param>
        public void SetMapping(Guid ITEM_GUID, Guid SUPPLIER_ITEM_GUID)
        {
            // Both items must exist, since each item's own company picks the mapping column it is
            // matched in.
            var Item = _entities.WH_ITEMS.SingleOrDefault(r => r.GUID_RECORD == ITEM_GUID);
            var SupplierItem = _entities.WH_ITEMS.SingleOrDefault(r => r.GUID_RECORD == SUPPLIER_ITEM_GUID);
            if (Item == null || SupplierItem == null) throw new Exception("Товар не найден");

            // Companies without OWNER_GUID supply the column list that is used when two rows are
            // merged.
            var companies = _entities.WH_COMPANIES.Where(r => !r.OWNER_GUID.HasValue).ToList();

            // The batch finds the row holding each item in its company column. If both items share
            // a row, nothing happens. If neither has a row, one row is inserted holding both. If
            // both have rows, the right row's values fill the left row's empty columns and the
            // right row is deleted. If only one has a row, the other item is written into it. Two
            // NULLs compare as unknown, so the first test passes only for an existing shared row.
            string SQL = @"
            DECLARE
	            @LEFT_ITEM_GUID		uniqueidentifier,
	            @RIGHT_ITEM_GUID	uniqueidentifier,
	            @LEFT_GUID_RECORD	uniqueidentifier,
	            @RIGHT_GUID_RECORD	uniqueidentifier;

            SET @LEFT_ITEM_GUID = '{0}';
            SET @RIGHT_ITEM_GUID = '{1}';

            SELECT
	            @LEFT_GUID_RECORD = GUID_RECORD
            FROM 
	            WH_ITEMS_MAPPING
            WHERE 
	            [{2}] = @LEFT_ITEM_GUID;

            SELECT
	            @RIGHT_GUID_RECORD = GUID_RECORD
            FROM 
	            WH_ITEMS_MAPPING
            WHERE 
	            [{3}] = @RIGHT_ITEM_GUID;

            IF @LEFT_GUID_RECORD = @RIGHT_GUID_RECORD BEGIN
	            -- Ничего не делаем
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN

	            INSERT INTO WH_ITEMS_MAPPING ([{2}], [{3}])
	            VALUES (@LEFT_ITEM_GUID, @RIGHT_ITEM_GUID);

	            SELECT 'INSERT NEW RECORD';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_ITEMS_MAPPING SET
		            {4}
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;
	
	            DELETE WH_ITEMS_MAPPING	WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            SELECT 'UPDATE RECORD AND DELETE';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN
	
	            UPDATE WH_ITEMS_MAPPING SET
		            [{3}] = @RIGHT_ITEM_GUID
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;

	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_ITEMS_MAPPING SET
		            [{2}] = @LEFT_ITEM_GUID
	            WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            RETURN;
            END;";

            // For companies P and Q, {4} becomes "[P] = ISNULL([P], (SELECT [P] ...
            // @RIGHT_GUID_RECORD)), [Q] = ...", so values already in the left row win.
            SQL = string.Format(SQL,
                Item.GUID_RECORD,
                SupplierItem.GUID_RECORD, 
                Item.COMPANY_GUID,
                SupplierItem.COMPANY_GUID, 
                String.Join(", ", companies.Select(r => string.Format("[{0}] = ISNULL([{0}], (SELECT [{0}] FROM WH_ITEMS_MAPPING WHERE GUID_RECORD = @RIGHT_GUID_RECORD))", r.GUID_RECORD.ToString()))));
                
            // The batch's SELECT output is not read, and the change reaches the database through
            // this command alone, with no Save call.
            Context.Database.ExecuteSqlCommand(SQL);

            // Перессчет накладных
            OutgoingInvoices_Repository outgoingInvoices = new OutgoingInvoices_Repository();
            IncomingInvoices_Repository incomingInvoices = new IncomingInvoices_Repository();

            // Any invoice with a line on either item is included, and ToList completes each query
            // before Recode runs.
            var OutgoingInvoicesEntities = outgoingInvoices.Find(r => r.LINES.Any(n => n.ITEM_GUID == ITEM_GUID || n.ITEM_GUID == SUPPLIER_ITEM_GUID)).ToList();
            var IncomingInvoicesEntities = incomingInvoices.Find(r => r.LINES.Any(n => n.ITEM_GUID == ITEM_GUID || n.ITEM_GUID == SUPPLIER_ITEM_GUID)).ToList();

            foreach (var OutgoingInvoice in OutgoingInvoicesEntities)
            {
                outgoingInvoices.Recode(OutgoingInvoice.GUID_RECORD);
            }

            foreach (var IncomingInvoice in IncomingInvoicesEntities)
            {
                outgoingInvoices.Recode(IncomingInvoice.GUID_RECORD);
            }
        }
    }
}
