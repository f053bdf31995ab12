/*
 * Plain generic repository for WH_ITEMS_CODES over PartnerDbContext, adding nothing.
 */
using System.Data.Entity;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class WH_ITEMS_CODES_Repository : GenericRepository<PartnerDbContext, WH_ITEMS_CODES>
    {
        
    }
}
