/*
 * Runs a three-step access handshake between companies that share a code. The issuing company
 * stores a hashed code with ProvideAccess. A company redeems it with UseAccess, which stamps the
 * request and creates a disallowed access row. The issuer then passes that row's GUID to
 * ConfirmAccess, which allows both records. Call SetSession first, because every method reads the
 * session's company and user.
 */
using API.Models;
using System; 
using System.Linq; 
using System.Linq.Expressions; 
using API.Core;


/*
 * Репозиторій для роботи з SEC_COMPANIES_ACCESS_REQUESTS
 *
 */
namespace API.Models.Repository { 
  public class SEC_COMPANIES_ACCESS_REQUESTS_Repository: GenericRepository<PartnerDbContext,SEC_COMPANIES_ACCESS_REQUESTS> 
  { 
	public override IQueryable<SEC_COMPANIES_ACCESS_REQUESTS> Find(Expression<Func<SEC_COMPANIES_ACCESS_REQUESTS, bool>> predicate) 
	{ 
		IQueryable<SEC_COMPANIES_ACCESS_REQUESTS> rows = _entities.SEC_COMPANIES_ACCESS_REQUESTS.Include("COMPANY"); 
		if (predicate != null) 
		{ 
			rows = rows.Where(predicate); 
		} 
		return rows;
	}
	/// <summary>
	/// Проставити дозвіл
	/// </summary>
	/// <param name="code"></param>
	public void ProvideAccess(String  code)
	{
		if(this.session == null)
		{
			throw new UnauthorizedAccessException("Сессия не указана");
		}
		//цей метод обробляє запити на надавання доступу до компанії

		var row  = new SEC_COMPANIES_ACCESS_REQUESTS()
		{
			GUID_RECORD = Guid.NewGuid(),
			COMPANY_GUID = this.session.COMPANY_GUID,
			
			SECURITY_CODE_HASH = Util.GetMD5(code),

			CREATE_DATE = DateTime.Now,
			EXPIRATION_DATE =  DateTime.Now.AddMonths(1),

			IS_ALLOWED = false,
			USER_GUID = this.session.USER_GUID
		};
		// Only the Util.GetMD5 result of the code is stored, so UseAccess hashes the entered code
		// the same way to match it. The request starts with IS_ALLOWED false and expires one month
		// after creation.
		Add(row);
		Save();
	}
	/// <summary>
	/// Використати дозвіл
	/// </summary>
	/// <param name="code"></param>
	public void UseAccess(String code)
	{
		if(this.session == null)
		{
			throw new UnauthorizedAccessException("Сессия не указана");
		}
		//цей метод використовується компанією бере код
		var code_hash = Util.GetMD5(code);
		var now = DateTime.Now;
		// Matches only requests that are not yet activated, not expired and have the same hash. If
		// two requests match, SingleOrDefault throws.
		var row = Find(r=> (!r.ACTIVATION_DATE.HasValue) && r.EXPIRATION_DATE > now && r.SECURITY_CODE_HASH.Equals(code_hash)).SingleOrDefault();

		if(row == null)
		{
			throw new Exception("Запись с заданным кодом не найдена");
		}

		// This GUID becomes both the request's ACCESS_GUID and the key of the new access row, and
		// ConfirmAccess relies on that to find the pair.
		var guid  = Guid.NewGuid();

		// The redeeming session company becomes the grantee recorded on the request.
		row.ALLOW_TO_GUID = this.session.COMPANY_GUID;
		row.ACTIVATION_DATE = DateTime.Now;
		row.ACTIVATION_USER_GUID = this.session.USER_GUID;

		row.ACCESS_GUID = guid;
		Edit(row);
		Save();

		var repo =new SEC_COMPANIES_ACCESS_Repository();
		repo.SetSession(this.session);

		// The access row copies the issuer and grantee from the request and stays disallowed until
		// ConfirmAccess runs.
		repo.Add(new SEC_COMPANIES_ACCESS(){
			GUID_RECORD = guid,
			COMPANY_GUID = row.COMPANY_GUID,
			ALLOW_TO_GUID = row.ALLOW_TO_GUID.Value,
			SECURITY_CODE = "9999",
			IS_ALLOWED = false
		});
		repo.Save();

	}
	/// <summary>
	/// Підтвердити отримани запит на дозвіл
	/// </summary>
	/// <param name="id"></param>
	public void ConfirmAccess(Guid id)
	{
		if(this.session == null)
		{
			throw new UnauthorizedAccessException("Сессия не указана");
		}

		//цей метод використовується компанією власником записів
		//підтверджує активацію і дозволяє перегляд
		var repo = new SEC_COMPANIES_ACCESS_Repository();
		repo.SetSession(session);

		// Both lookups are limited to the session's COMPANY_GUID, so only the issuing company can
		// confirm. The id must be the access row's key, which equals the request's ACCESS_GUID.
		var old_row = repo.Find(r => r.GUID_RECORD.Equals(id) && r.COMPANY_GUID == session.COMPANY_GUID).SingleOrDefault();

		if(old_row == null)
		{
			throw new Exception("Запись не найдена");
		}


		var row = Find(r => r.ACCESS_GUID.Value.Equals(id) && r.COMPANY_GUID == session.COMPANY_GUID).SingleOrDefault();

		if(row == null)
		{
			throw new Exception("Запись не найдена");
		}

		row.CONFIRMED_DATE = DateTime.Now;
		row.CONFIRMED_USER_GUID = session.USER_GUID;
		row.IS_ALLOWED = true;
		Edit(row);
		// The request is saved before the access row. If the second save fails, the request stays
		// confirmed while the access row stays disallowed.
		Save();

		old_row.IS_ALLOWED = true;
		repo.Edit(old_row);
		repo.Save();


	}
  } 
} 
