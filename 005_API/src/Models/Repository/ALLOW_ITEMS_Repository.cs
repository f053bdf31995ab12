/*
 * Returns a deferred query over warehouse items, each with its COMPANY loaded eagerly and narrowed
 * by the caller's predicate.
 */
using System;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using System.Data.Entity;

namespace API.Models.Repository
{
    public class ALLOW_ITEMS_Repository : GenericRepository<PartnerDbContext, WH_ITEMS>
    {
        public override IQueryable<WH_ITEMS> Find(Expression<Func<WH_ITEMS, bool>> predicate)
        {
            IQueryable<WH_ITEMS> data = _entities.WH_ITEMS.Include("COMPANY");

            // A null predicate leaves all items in the query.
            if (predicate != null)
            { 
                data = data.Where(predicate);
            }

            if (session != null)
            {
                data = data.AsQueryable();
            }

            return data;
        }
    }
}
