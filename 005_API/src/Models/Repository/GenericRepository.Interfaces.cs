/*
 * Declares the contracts for data access and invoice models: a session holder, a generic
 * repository and the invoice header and line shapes. The repository filters, eager-loads, changes
 * and saves records, and receives its session through SetSession. Both invoice shapes extend the
 * common record fields, and each line refers back to its header by INVOICE_GUID.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace API.Models.Repository

{

    /// <summary>
    /// Common data parcheser
    /// </summary>
    public interface ICurrentSession
    {
        SEC_USERS User { get; set; }
        WH_COMPANIES Company { get; set; }
    }

    /// <summary>
    /// Provide Data from common DB
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IGenericRepository<T> where T : class
    {
        IQueryable<T> Find();
        IQueryable<T> Find(Expression<Func<T, bool>> predicate);
        /// <summary>
        /// This overload takes navigation paths to eager-load along with the filter.
        /// </summary>
        IQueryable<T> Find(IEnumerable<string> includes, Expression<Func<T, bool>> predicate);
        void Add(T entity);
        void Delete(T entity);
        void Edit(T entity);
        /// <summary>
        /// Add, Delete and Edit are separate from Save, and the repositories shown call Save after
        /// them to persist changes.
        /// </summary>
        void Save();
        /// <summary>
        /// Repositories that filter by company or user read these values after this call.
        /// </summary>
        void SetSession(SEC_SESSIONS currentSession);
    }
}

namespace API.Models
{
    public interface IInvoices : ICommonDbClass
    {
        short VERSION { get; set; }

        string DOC_ID { get; set; }
        string DOC_NUMBER { get; set; }
        DateTime DOC_DATE { get; set; }

        Guid COMPANY_GUID { get; set; }
        Guid CUSTOMER_GUID { get; set; }
        Guid? LOCATION_GUID { get; set; }

        short LINECOUNT { get; set; }
        Decimal TOTAL_AMOUNT { get; set; }
        Decimal TAX_AMOUNT { get; set; }
        String NOTE { get; set; }

        WH_COMPANIES COMPANY { get; set; }
        WH_COMPANIES CUSTOMER { get; set; }
        WH_LOCATIONS LOCATION { get; set; }

        /// <summary>
        /// Lines are typed by interface, so any IInvoicesLines implementation can be attached.
        /// </summary>
        ICollection<IInvoicesLines> LINES { get; set; }
    }


    public interface IInvoicesLines : ICommonDbClass
    {
        /// <summary>
        /// Ties the line to its IInvoices header record.
        /// </summary>
        Guid INVOICE_GUID { get; set; }
        Guid? ITEM_GUID { get; set; }
        Decimal PRICE { get; set; }
        Decimal QUANTITY { get; set; }

        WH_ITEMS ITEM { get; set; }
    }
}
