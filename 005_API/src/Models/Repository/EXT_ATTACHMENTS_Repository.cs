/*
 * Exposes EXT_ATTACHMENTS rows through the generic repository over PartnerDbContext, adding no
 * behavior of its own.
 */
using System.Data.Entity;
using System.Net.Http;
using System.Web.Http;
using API.Core;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class EXT_ATTACHMENTS_Repository : GenericRepository<PartnerDbContext, EXT_ATTACHMENTS> {}
}
