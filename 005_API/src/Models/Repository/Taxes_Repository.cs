using API.Models;
using System.Linq.Expressions; 


/*
 * Репозиторій для роботи з WH_TAXES
 *
 */
namespace API.Models.Repository { 
  /// <summary>
  /// Uses the generic repository behaviour as it is, with no extra filtering.
  /// </summary>
  public class Taxes_Repository: GenericRepository<PartnerDbContext,WH_TAXES> 
  { 

    } 
} 
