/*
 * Reads and writes rows of WH_LOCATIONS_MAPPING, whose columns are named by company GUIDs and hold
 * warehouse location GUIDs, so that one row ties together locations of different companies.
 * GetMapping reads the row that holds a location under its own company's column and returns the
 * location stored under the session company's column. SetMapping joins two locations into one row
 * with an insert, extend or merge SQL batch, then recodes the outgoing invoices and requests at
 * either location. GetMapping reads session.COMPANY_GUID, so a session must be set.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System.Linq.Expressions;

namespace API.Models.Repository
{
    public class LOCATIONS_MAPPING_Repository : GenericRepository<PartnerDbContext, LOCATIONS_MAPPING>
    {
        /// <summary>
        /// Составить сопоставление складов
        /// </summary>
        /// <param name="LOCATION_GUID"></param>
        public LOCATION_MAP GetMapping(Guid LOCATION_GUID)
        {
            // SingleOrDefault gives null for an unknown GUID, which gets an empty map.
            var left_location = _entities.WH_LOCATIONS.Include("COMPANY").SingleOrDefault(r => r.GUID_RECORD == LOCATION_GUID);
            if (left_location == null) return new LOCATION_MAP();
           
            // опрокидывание сопоставления склада
            string sql = @"
            SELECT [{0}] GUID_RECORD
            FROM WH_LOCATIONS_MAPPING
            WHERE 1 = 1
                AND [{1}] = '{2}' 
                AND [{0}] IS NOT NULL";
            // {0} is the session company's column, {1} the location's own company column and {2}
            // the location GUID. Example: for location X of company A, the row [A]=X, [B]=Y
            // returns Y when the session company is B. When the session company is A itself, the
            // same row returns X.
            sql = String.Format(sql, session.COMPANY_GUID, left_location.COMPANY_GUID, LOCATION_GUID);

            // More than one matching row makes SingleOrDefault throw. No row, or no value in the
            // session company's column, gives null.
            var data = Context.Database.SqlQuery<CommonDbClass>(sql).SingleOrDefault();

            if (data == null)
            {
                return new LOCATION_MAP()
                {
                    LEFT_LOCATION_MAP = left_location
                };
            }

            // right_location is null if the mapped GUID has no WH_LOCATIONS row.
            var right_location = _entities.WH_LOCATIONS.Include("COMPANY").SingleOrDefault(r => r.GUID_RECORD == data.GUID_RECORD);

            return new LOCATION_MAP()
            {
                LEFT_LOCATION_MAP = left_location,
                RIGHT_LOCATION_MAP = right_location
            };
        }

        /// <summary>
        /// Установить сопоставление для склада
        /// </summary>
        /// <param name="map"></param>
        public void SetMapping(LOCATION_MAP map)
        {
            // Both sides of map must be set and name existing locations, because their GUIDs and
            // companies are read when the SQL is formatted.
            var LEFT_LOCATION = _entities.WH_LOCATIONS.SingleOrDefault(r => r.GUID_RECORD == map.LEFT_LOCATION_MAP.GUID_RECORD);
            var RIGHT_LOCATION = _entities.WH_LOCATIONS.SingleOrDefault(r => r.GUID_RECORD == map.RIGHT_LOCATION_MAP.GUID_RECORD);
            // Companies without OWNER_GUID supply the columns that the merge branch fills from the
            // right row.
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
	            WH_LOCATIONS_MAPPING
            WHERE 
	            [{2}] = @LEFT_LOCATION_GUID;

            SELECT
	            @RIGHT_GUID_RECORD = GUID_RECORD
            FROM 
	            WH_LOCATIONS_MAPPING
            WHERE 
	            [{3}] = @RIGHT_LOCATION_GUID;

            IF @LEFT_GUID_RECORD = @RIGHT_GUID_RECORD BEGIN
	            -- Ничего не делаем
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN

	            INSERT INTO WH_LOCATIONS_MAPPING ([{2}], [{3}])
	            VALUES (@LEFT_LOCATION_GUID, @RIGHT_LOCATION_GUID);

	            SELECT 'INSERT NEW RECORD';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_LOCATIONS_MAPPING SET
		            {4}
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;
	
	            DELETE WH_LOCATIONS_MAPPING	WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            SELECT 'UPDATE RECORD AND DELETE';
	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NOT NULL AND @RIGHT_GUID_RECORD IS NULL BEGIN
	
	            UPDATE WH_LOCATIONS_MAPPING SET
		            [{3}] = @RIGHT_LOCATION_GUID
	            WHERE
		            GUID_RECORD = @LEFT_GUID_RECORD;

	            RETURN;
            END;

            IF @LEFT_GUID_RECORD IS NULL AND @RIGHT_GUID_RECORD IS NOT NULL BEGIN

	            UPDATE WH_LOCATIONS_MAPPING SET
		            [{2}] = @LEFT_LOCATION_GUID
	            WHERE
		            GUID_RECORD = @RIGHT_GUID_RECORD;

	            RETURN;
            END;";

            // {2} and {3} are the columns of each location's own company, so a location is found
            // in a row only under its owning company's column. The batch then inserts, extends or
            // merges rows in the same four cases as the company mapping.
            sql = String.Format(sql, 
                LEFT_LOCATION.GUID_RECORD, 
                RIGHT_LOCATION.GUID_RECORD, 
                LEFT_LOCATION.COMPANY_GUID, 
                RIGHT_LOCATION.COMPANY_GUID,
                String.Join(", ", companies.Select(r => 
                {
                    return String.Format("[{0}] = ISNULL([{0}], (SELECT [{0}] FROM WH_LOCATIONS_MAPPING WHERE GUID_RECORD = @RIGHT_GUID_RECORD))", r.GUID_RECORD.ToString());
                })));

            Context.Database.ExecuteSqlCommand(sql);

            // после сопоставления обработаем схемы компаний и пересчитаем складские остатки
            OutgoingInvoices_Repository invRepo = new OutgoingInvoices_Repository();
            IncomingInvoices_Repository reqRepo = new IncomingInvoices_Repository();

            // Outgoing invoices and requests are chosen by LOCATION_GUID at either location.
            var invoices = invRepo.Find(r => r.LOCATION_GUID == LEFT_LOCATION.GUID_RECORD || r.LOCATION_GUID == RIGHT_LOCATION.GUID_RECORD).ToList();
            var requests = reqRepo.Find(r => r.LOCATION_GUID == LEFT_LOCATION.GUID_RECORD || r.LOCATION_GUID == RIGHT_LOCATION.GUID_RECORD).ToList();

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
