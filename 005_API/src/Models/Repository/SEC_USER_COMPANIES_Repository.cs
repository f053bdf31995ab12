/*
 * Queries user–company links with COMPANY and USER loaded, applying the caller's predicate and,
 * when a session exists, keeping only the links of the session user.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace API.Models.Repository
{
    public class SEC_USER_COMPANIES_Repository : GenericRepository<PartnerDbContext, SEC_USER_COMPANIES>
    {
        public override IQueryable<SEC_USER_COMPANIES> Find(Expression<Func<SEC_USER_COMPANIES, bool>> predicate)
        {
            IQueryable<SEC_USER_COMPANIES> data = _entities.SEC_USER_COMPANIES.Include("COMPANY").Include("USER");

            if (predicate != null)
            { 
                data = data.Where(predicate);
            }

            // Without a session, every user's links are returned.
            if (session != null)
            {
                data = data.Where(r => r.USER_GUID == session.USER_GUID).AsQueryable();
            }

            return data;
        }
    }
}
