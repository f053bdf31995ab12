/*
 * Plain generic repository for SEC_PERMISSIONS over PartnerDbContext, with no overrides.
 */
using API.Models.Repository;

namespace API.Models.Repository
{
    public class SEC_PERMISSIONS_Repository : GenericRepository<PartnerDbContext, SEC_PERMISSIONS> {}
}
