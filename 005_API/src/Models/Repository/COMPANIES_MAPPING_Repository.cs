/*
 * Reads and writes rows of WH_COMPANIES_MAPPING, whose columns are named by company GUIDs, so that
 * one row ties together the records of different companies. GetMapping finds the row that holds a
 * supplier under its owner's column and returns the supplier together with the company that row
 * points to. SetMapping joins two companies into one row with a single SQL batch that inserts,
 * extends or merges rows, then recodes the outgoing invoices involving either company. Both
 * methods build their SQL by formatting GUIDs into column names and literals.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Entity;

namespace API.Models.Repository
{
    public class COMPANIES_MAPPING_Repository : GenericRepository<PartnerDbContext, COMPANIES_MAPPING>
    {
        /// <summary>
        /// Составить сопоставление компаний
        /// </summary>
        /// <param name="SUPPLIER_GUID">Определяется по схеме для поставщика. Компания, в которой находится поставщик</param>
        public COMPANY_MAP GetMapping(Guid SUPPLIER_GUID)
        {
            // Both helper repositories share this repository's session before any query runs.
            var suppliers_repo = new Suppliers_Repository();
            var distributors_repo = new Companies_Repository();
            suppliers_repo.SetSession(session);
            distributors_repo.SetSession(session);

            // найдем текущую компанию
            var left_company = suppliers_repo.Find(r => r.GUID_RECORD == SUPPLIER_GUID).SingleOrDefault();
            // An unknown supplier GUID gives an empty map with neither side set; more than one
            // match makes SingleOrDefault throw.
            if (left_company == null) return new COMPANY_MAP();

            // от компаний считаем мапящиеся
            var rightCompanies = distributors_repo.Find().ToList();

            // With no companies to map to there are no columns to unpivot, so only the left side
            // is returned.
            if (!rightCompanies.Any())
            {
                return new COMPANY_MAP()
                {
                    LEFT_COMPANY_MAP = left_company
                };
            }

            // The inner select takes the mapping row whose column named by the supplier's
            // OWNER_GUID holds the supplier's GUID. UNPIVOT turns that row's company columns into
            // (columnName, GUID_RECORD) pairs and drops NULLs. The outer filter keeps the pair
            // whose value equals its own column name, i.e. the company column that holds that
            // company's own GUID.
            string sql = @"
            SELECT columnName, GUID_RECORD
            FROM 
               (SELECT 
	            {2}
               FROM WH_COMPANIES_MAPPING 
               WHERE [{0}] = '{1}') p
            UNPIVOT
               (GUID_RECORD FOR columnName IN 
                  ({2})
            ) AS unpvt
            WHERE columnName = GUID_RECORD;
            ";
            // Example: companies A and B give the column list "[A], [B]", which fills both {2}
            // slots of the query.
            string clmns = String.Join(", ", rightCompanies.Select(r =>
            {
                return String.Format("[{0}]", r.GUID_RECORD);
            }));

            // {0} is the owner's column, {1} the supplier GUID as a quoted literal and {2} the
            // company column list.
            sql = String.Format(sql, left_company.OWNER_GUID, left_company.GUID_RECORD, clmns);

            // выполняем запрос
            var data = Context.Database.SqlQuery<CommonDbClass>(sql).SingleOrDefault();

            // No matching row or pair leaves the right side unset, while two result rows make
            // SingleOrDefault throw.
            if (data == null)
            {
                return new COMPANY_MAP()
                {
                    LEFT_COMPANY_MAP = left_company
                };
            }

            // right_company is null if the returned GUID is not among the companies listed above.
            var right_company = rightCompanies.Where(r => r.GUID_RECORD == data.GUID_RECORD).SingleOrDefault();

            return new COMPANY_MAP()
            {
                LEFT_COMPANY_MAP = left_company,
                RIGHT_COMPANY_MAP = right_company
            };
        }

        /// <summary>
        /// Проставляет отношения для компаний
        /// </summary>
        /// <param name="COMPANY_GUID"></param>
        /// <param name="SUPPLIER_GUID"></param>
        public void SetMapping(Guid COMPANY_GUID, Guid SUPPLIER_GUID)
        {
            var LEFT_COMPANY = _entities.WH_COMPANIES.SingleOrDefault(r => r.GUID_RECORD == COMPANY_GUID);
            var RIGHT_COMPANY = _entities.WH_COMPANIES.SingleOrDefault(r => r.GUID_RECORD == SUPPLIER_GUID);
            if (LEFT_COMPANY == null || RIGHT_COMPANY == null) throw new Exception("Компания не найдена");
            // Companies with no OWNER_GUID give the columns that the merge branch of the batch
            // fills from the right row.
            var companies = _entities.WH_COMPANIES.Where(r => r.OWNER_GUID == default(Guid?)).ToList();

            // выполняем
            string sql = @"
            DECLARE
	            @LEFT_LOCATION_GUID		uniqueidentifier,
	            @RIGHT_LOCATION_GUID	uniqueidentifier,
	            @LEFT_GUID_RECORD	uniqueidentifier,
	            @RIGHT_GUID_RECORD	uniqueidentifier;

            SET @LEFT_LOCATION_GUID = '{0}';
            SET @RIGHT_LOCATION_GUID = '{1}';

            SELECT
	            @LEFT_GUID_RECORD = GUID_RECORD
            FROM 
	            WH_COMPANIES_MAPPING
            WHERE 
	            [{2}] = @LEFT_LOCATION_GUID;

            SELECT
	            @RIGHT_GUID_RECORD = GUID_RECORD
            FROM 
	            WH_COMPANIES_MAPPING
            WHERE 
	            [{3}] = @RIGHT_LOCATION_GUID;

            IF @LEFT_GUID_RECORD = @RIGHT_GUID_RECORD BEGIN
	            -- Ничего не делаем
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN

	            INSERT INTO WH_COMPANIES_MAPPING ([{2}], [{3}])
	            VALUES (@LEFT_LOCATION_GUID, @RIGHT_LOCATION_GUID);

	            SELECT 'INSERT NEW RECORD';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_COMPANIES_MAPPING SET
		            {4}
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;
	
	            DELETE WH_COMPANIES_MAPPING	WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            SELECT 'UPDATE RECORD AND DELETE';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN
	
	            UPDATE WH_COMPANIES_MAPPING SET
		            [{3}] = @RIGHT_LOCATION_GUID
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;

	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_COMPANIES_MAPPING SET
		            [{2}] = @LEFT_LOCATION_GUID
	            WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            RETURN;
            END;";

            // {2} is the column named by the left company's own GUID and {3} the column named by
            // the right company's OWNER_GUID. Each side's row is the one whose column holds that
            // company's GUID.
            sql = String.Format(sql,
                LEFT_COMPANY.GUID_RECORD,
                RIGHT_COMPANY.GUID_RECORD, 
                LEFT_COMPANY.GUID_RECORD, 
                RIGHT_COMPANY.OWNER_GUID,
                String.Join(", ", companies.Select(r =>
                {
                    return String.Format("[{0}] = ISNULL([{0}], (SELECT [{0}] FROM WH_COMPANIES_MAPPING WHERE GUID_RECORD = @RIGHT_GUID_RECORD))", r.GUID_RECORD.ToString());
                })));

            // The batch handles four cases. If both GUIDs are already in one row, nothing changes.
            // If neither is in a row, a new row is inserted; NULL = NULL is not true, so this case
            // gets past the first test. If they are in different rows, each NULL company column of
            // the left row is filled from the right row, and the right row is deleted. If only one
            // is in a row, the other GUID is written into that row. Example: a left row C1=L,
            // C2=NULL, C3=P and a right row C2=R, C3=Q become one row C1=L, C2=R, C3=P, so on a
            // clash the left value stays.
            Context.Database.ExecuteSqlCommand(sql);

            // после сопоставления обработаем схемы компаний и пересчитаем складские остатки
            OutgoingInvoices_Repository invRepo = new OutgoingInvoices_Repository();
            IncomingInvoices_Repository reqRepo = new IncomingInvoices_Repository();

            // Outgoing invoices are selected when either company is their COMPANY_GUID or
            // CUSTOMER_GUID; requests are selected by COMPANY_GUID only.
            var invoices = invRepo.Find(r => r.COMPANY_GUID == LEFT_COMPANY.GUID_RECORD || r.COMPANY_GUID == RIGHT_COMPANY.GUID_RECORD || r.CUSTOMER_GUID == LEFT_COMPANY.GUID_RECORD || r.CUSTOMER_GUID == RIGHT_COMPANY.GUID_RECORD).ToList();
            var requests = reqRepo.Find(r => r.COMPANY_GUID == LEFT_COMPANY.GUID_RECORD || r.COMPANY_GUID == RIGHT_COMPANY.GUID_RECORD).ToList();

            // Each invoice is recoded one at a time by its GUID.
            foreach (var r in invoices)
            {
                invRepo.Recode(r.GUID_RECORD);
            }

            foreach (var r in requests)
            {
                invRepo.Recode(r.GUID_RECORD);
            }
        }
    }
}
