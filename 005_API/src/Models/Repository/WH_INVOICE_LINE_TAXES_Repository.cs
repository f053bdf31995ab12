/*
 * Generic repository for WH_INVOICE_LINES_TAXES rows over PartnerDbContext, with an empty body
 * that adds nothing.
 */
using API.Core;
using API.Models;
using System.Data.Entity;
using System.Data.SqlClient;
using API.Models.Repository;

namespace API.Models.Repository
{
    public class WH_INVOICE_LINE_TAXES_Repository : GenericRepository<PartnerDbContext, WH_INVOICE_LINES_TAXES>
    {   
    }
}
