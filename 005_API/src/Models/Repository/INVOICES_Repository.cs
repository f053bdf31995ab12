/*
 * Gives WH_INVOICES a repository whose Add goes through InsertOrUpdate, and whose Find limits
 * results to invoices the session company issued or is mapped to as customer.
 */
using System;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class INVOICES_Repository : GenericRepository<PartnerDbContext, WH_INVOICES>
    {
        /// <summary>
        /// Insert or update method
        /// </summary>
        /// <param name="entity"></param>
        public override void Add(WH_INVOICES entity)
        {
            InsertOrUpdate(entity);
        }

        /// <summary>
        /// Поиск накладных
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public override IQueryable<WH_INVOICES> Find(Expression<Func<WH_INVOICES, bool>> predicate)
        {
            IQueryable<WH_INVOICES> Entities = _entities.WH_INVOICES;

            if (predicate != null)
            {
                Entities = Entities.Where(predicate);
            }

            // Without a session no company filter applies, so every invoice matching the predicate
            // is returned; with one, a row passes if either COMPANY_GUID or CUSTOMER_MAPPED_GUID
            // equals the session company.
            if (session != null)
            {
                Entities = Entities.Where(r => r.COMPANY_GUID == session.COMPANY_GUID || r.CUSTOMER_MAPPED_GUID == session.COMPANY_GUID);
            }

            return Entities.AsQueryable();
        }
    }
}
