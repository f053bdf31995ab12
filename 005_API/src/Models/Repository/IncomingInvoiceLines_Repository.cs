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
 * Репозиторій для роботи з WH_INCOMING_INVOICE_LINES
 *
 */
namespace API.Models.Repository
{
    public class IncomingInvoiceLines_Repository: GenericRepository<PartnerDbContext,V_IncomingInvoiceLines> 
    {
        /// <summary>
        /// Eager-loads each line's item, its taxes and each tax's TAX record in one query. A null
        /// predicate returns every row of the view.
        /// </summary>
        public override IQueryable<V_IncomingInvoiceLines> Find(Expression<Func<V_IncomingInvoiceLines, bool>> predicate)
        {
            IQueryable<V_IncomingInvoiceLines> rows = _entities.V_IncomingInvoiceLines.Include("ITEM").Include("TAXES").Include("TAXES.TAX"); 
		    if (predicate != null) 
		    { 
                rows = rows.Where(predicate); 
            } 
		    return rows.AsQueryable(); 
        }

        /// <summary>
        /// Reads the outgoing-lines view instead of the incoming one, and loads the item and the
        /// item's company but no taxes. A null predicate returns all rows.
        /// </summary>
        public IQueryable<V_OutgoingInvoiceLines> FindOriginal(Expression<Func<V_OutgoingInvoiceLines, bool>> predicate)
        {
            IQueryable<V_OutgoingInvoiceLines> rows = _entities.V_OutgoingInvoiceLines.Include("ITEM").Include("ITEM.COMPANY");
		    if (predicate != null) 
		    { 
                rows = rows.Where(predicate); 
            } 
		    return rows;
        }
    }
}
