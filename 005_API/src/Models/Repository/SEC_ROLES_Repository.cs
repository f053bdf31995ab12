/*
 * Plain generic repository for SEC_ROLES rows over PartnerDbContext, adding nothing.
 */
using API.Core;
using System.Data.Entity;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class SEC_ROLES_Repository : GenericRepository<PartnerDbContext, SEC_ROLES>
    {}
}
