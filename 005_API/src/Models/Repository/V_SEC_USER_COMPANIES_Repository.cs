/*
 * Queries V_SEC_USER_COMPANIES rows with COMPANY loaded, filtered only by the caller's predicate;
 * unlike the SEC_USER_COMPANIES repository, it applies no session filter.
 */
using System;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Data.Entity;

namespace API.Models.Repository
{
    public class V_SEC_USER_COMPANIES_Repository : GenericRepository<PartnerDbContext, V_SEC_USER_COMPANIES>
    {
        public override IQueryable<V_SEC_USER_COMPANIES> Find(Expression<Func<V_SEC_USER_COMPANIES, bool>> predicate)
        {
            IQueryable<V_SEC_USER_COMPANIES> data = _entities.V_SEC_USER_COMPANIES.Include("COMPANY");

            if (predicate != null)
            {
                data = data.Where(predicate);
            }
            
            return data;
        }
    }
}
