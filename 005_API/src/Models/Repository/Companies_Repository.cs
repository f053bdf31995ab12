/*
 * Exposes the companies that the session's company has been granted access to, and creates
 * companies through a stored procedure. Find reads the access table, so its results depend on
 * session.COMPANY_GUID. Add writes the company and then links it to the session user through a
 * separate repository.
 */
using API.Models;
using System; 
using System.Linq; 
using System.Linq.Expressions; 
using System.Data.SqlClient; 

/*
 * Репозиторій для роботи з WH_COMPANIES
 *
 */
namespace API.Models.Repository { 
  public class Companies_Repository: GenericRepository<PartnerDbContext,WH_COMPANIES> 
  { 
	public override IQueryable<WH_COMPANIES> Find(Expression<Func<WH_COMPANIES, bool>> predicate) 
	{ 
        // Only access rows that are allowed and point at the session company count, and each one
        // yields its linked COMPANY.
        var rows = _entities.SEC_COMPANIES_ACCESS.Include("COMPANY").Where(r => r.ALLOW_TO_GUID == session.COMPANY_GUID && r.IS_ALLOWED).Select(r => r.COMPANY);
		if (predicate != null) 
		{ 
			rows = rows.Where(predicate); 
		} 
		return rows;  
	} 


	public override void Add(WH_COMPANIES entity)
	{
		if(entity.GUID_RECORD == Guid.Empty)
		{
			entity.GUID_RECORD = Guid.NewGuid();
		}

	
		// This runs in the database at once rather than on Save. A null name or key becomes
		// DBNull, a null owner becomes Guid.Empty and a null or empty note becomes an empty
		// string.
		Context.Database.ExecuteSqlCommand("EXEC [dbo].[USP_ADD_COMPANY] @GUID_RECORD, @COMPANY_NAME, @EXT_KEY, @OWNER, @NOTE", 
			new SqlParameter("GUID_RECORD", entity.GUID_RECORD),
			new SqlParameter("COMPANY_NAME", (object)entity.COMPANY_NAME ?? DBNull.Value),
			new SqlParameter("EXT_KEY", (object)entity.EXT_KEY ?? DBNull.Value),
			new SqlParameter("OWNER", entity.OWNER_GUID == null? Guid.Empty: entity.OWNER_GUID.Value),
			new SqlParameter("NOTE",(String.IsNullOrEmpty(entity.NOTE))?String.Empty: entity.NOTE)
			);

		// The link uses the new company's GUID_RECORD, so Add needs a non-empty key, which the
		// lines above guarantee.
		SEC_USER_COMPANIES_Repository repo  = new SEC_USER_COMPANIES_Repository();
		repo.Add(new SEC_USER_COMPANIES(){ ALLOW_TO_GUID = entity.GUID_RECORD, GUID_RECORD = Guid.NewGuid(), IS_ALLOWED = true, SECURITY_CODE = "0000", USER_GUID = this.session.USER_GUID});
		repo.Save();
	}
    } 
} 
