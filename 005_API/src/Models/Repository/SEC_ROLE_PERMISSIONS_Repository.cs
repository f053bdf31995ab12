/*
 * Plain generic repository for SEC_ROLE_PERMISSIONS over PartnerDbContext, adding nothing.
 */
using API.Models.Repository;

namespace API.Models.Repository
{
    public class SEC_ROLE_PERMISSIONS_Repository : GenericRepository<PartnerDbContext, SEC_ROLE_PERMISSIONS> {}
}
