/*
 * Queries invoice lines by the caller's predicate alone, with no related entities loaded and no
 * session filter; a null predicate returns all lines.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace API.Models.Repository
{
    public class INVOICE_LINES_Repository : GenericRepository<PartnerDbContext, WH_INVOICE_LINES>
    {
        public override IQueryable<WH_INVOICE_LINES> Find(Expression<Func<WH_INVOICE_LINES, bool>> predicate)
        {
            IQueryable<WH_INVOICE_LINES> data = _entities.WH_INVOICE_LINES;

            if (predicate != null)
            {
                data = data.Where(predicate);
            }

            return data;
        }
    }
}
