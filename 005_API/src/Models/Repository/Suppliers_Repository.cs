/*
 * Limits companies to those owned by the session company, and stamps that owner on every company
 * it adds or edits.
 */
using API.Models;
using System; 
using System.Linq; 
using System.Linq.Expressions; 


/*
 * Репозиторій для роботи з WH_COMPANIES
 *
 */
namespace API.Models.Repository { 
  public class Suppliers_Repository: GenericRepository<PartnerDbContext,WH_COMPANIES> 
  { 
	public override IQueryable<WH_COMPANIES> Find(Expression<Func<WH_COMPANIES, bool>> predicate) 
	{ 
		IQueryable<WH_COMPANIES> rows = _entities.WH_COMPANIES;
		if (predicate != null) 
		{ 
			rows = rows.Where(predicate); 
		}

		// With no session, Find returns every company that matches the predicate.
		if(session != null)
		{ 
			rows = rows.Where(r => r.OWNER_GUID == session.COMPANY_GUID).AsQueryable();
		}

		return rows;  
	} 


	public override void Add(WH_COMPANIES entity)
	{
		entity.OWNER_GUID = this.session.COMPANY_GUID;
		// Add delegates to the base InsertOrUpdate instead of the base Add.
		base.InsertOrUpdate(entity);
	}
	
	
	public override void Edit(WH_COMPANIES entity)
	{
		// The owner is overwritten, so an edit cannot move a company to another owner.
		entity.OWNER_GUID = this.session.COMPANY_GUID;
		base.Edit(entity);
	}
    } 
} 
