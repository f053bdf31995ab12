/*
 * Plain generic repository for SEC_USERS_ROLES over PartnerDbContext, adding nothing.
 */
using API.Models.Repository;

namespace API.Models.Repository
{
    public class SEC_USERS_ROLES_Repository : GenericRepository<PartnerDbContext, SEC_USERS_ROLES>
    {}
}
