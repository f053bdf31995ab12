/*************************************
 * Авто створений репозіторій ORM класу Entity Framework
 * Згенеровано: 16.06.2014 11:10:08
 * 
*************************************/
using System;
using System.Linq;
using System.Linq.Expressions;
using API.Models;


/*
 * Репозиторій для роботи з WH_OUTGOING_INVOICE_LINES
 *
 */
namespace API.Models.Repository
{
    public class OutgoingInvoiceLines_Repository: GenericRepository<PartnerDbContext,V_OutgoingInvoiceLines> 
    {
        /// <summary>
        /// Eager-loads the item, the taxes and each tax's TAX record, so callers can read them
        /// without more queries. The predicate is optional, and null leaves the view unfiltered.
        /// </summary>
        public override IQueryable<V_OutgoingInvoiceLines> Find(Expression<Func<V_OutgoingInvoiceLines, bool>> predicate)
        {
            IQueryable<V_OutgoingInvoiceLines> rows = _entities.V_OutgoingInvoiceLines.Include("ITEM").Include("TAXES").Include("TAXES.TAX"); 
		    if (predicate != null) 
		    { 
                rows = rows.Where(predicate); 
            } 
		    // AsQueryable hands back the same query, and nothing runs until the caller enumerates
		    // it.
		    return rows.AsQueryable(); 
        }
    }
}
