/*
 * Queries company access records with COMPANY and ALLOW_COMPANY loaded, narrowed by the caller's
 * predicate and, when a session exists, to records whose COMPANY_GUID is the session company.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace API.Models.Repository
{
    public class SEC_COMPANIES_ACCESS_Repository : GenericRepository<PartnerDbContext, SEC_COMPANIES_ACCESS>
    {
        public override IQueryable<SEC_COMPANIES_ACCESS> Find(Expression<Func<SEC_COMPANIES_ACCESS, bool>> predicate)
        {
            IQueryable<SEC_COMPANIES_ACCESS> data = _entities.SEC_COMPANIES_ACCESS.Include("COMPANY").Include("ALLOW_COMPANY");

            if (predicate != null)
            {
                data = data.Where(predicate);
            }

            // Without a session, the records of every company are returned.
            if (session != null)
            {
                data = data.Where(r => r.COMPANY_GUID == session.COMPANY_GUID).AsQueryable();
            }

            return data;
        }
    }
}
