/*
 * An Entity Framework model for partner data: invoice headers, their lines and per-line taxes,
 * items with their codes, company locations, three mapping tables, read-only invoice views,
 * projection shapes and a session record, all exposed through one DbContext. Navigation properties
 * are bound to their key columns by ForeignKey attributes, so EF loads related companies,
 * locations, items and lines from the GUID columns. PartnerDbContext has a parameterless
 * constructor, which meets the new() constraint on GenericRepository's context parameter; a
 * repository built that way always gets the default connection.
 */
using System;
using System.Web.Http;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using API.Controllers;
using System.Security;
using System.Security.Cryptography;

namespace API.Models
{
    #region Основные таблицы



    /// <summary>
    /// Invoice header. Company, customer and location each come as a pair: the key as stored and a
    /// nullable _MAPPED_ key. Each key has its own navigation, so both sides of a pair can be
    /// loaded.
    /// </summary>
    public class WH_INVOICES : CommonDbClass
    {
        public Int16 VERSION { set; get; }
        public Guid COMPANY_GUID { set; get; }
        public Guid? COMPANY_MAPPED_GUID { set; get; }
        public string DOC_ID { set; get; }
        public string DOC_NUMBER { set; get; }
        public DateTime DOC_DATE { set; get; }
        public Guid? CUSTOMER_GUID { set; get; }
        public Guid? CUSTOMER_MAPPED_GUID { set; get; }
        public Guid? LOCATION_GUID { set; get; }
        public Guid? LOCATION_MAPPED_GUID { set; get; }
        public string CUSTOMER_DOC_ID { set; get; }
        /// <summary>
        /// Stored as given and never computed from LINES here. Int16 caps it at 32767.
        /// </summary>
        public Int16 LINECOUNT { set; get; }
        public decimal TOTAL_AMOUNT { set; get; }
        public decimal TAX_AMOUNT { set; get; }
        public string NOTE { set; get; }

        /// <summary>
        /// On a collection, ForeignKey names the column on the dependent side. LINES therefore
        /// holds the WH_INVOICE_LINES rows whose INVOICE_GUID equals this invoice's key.
        /// </summary>
        [ForeignKey("INVOICE_GUID")]
        public ICollection<WH_INVOICE_LINES> LINES { set; get; }
        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
        [ForeignKey("COMPANY_MAPPED_GUID")]
        public WH_COMPANIES COMPANY_MAPPED { set; get; }
        [ForeignKey("CUSTOMER_GUID")]
        public WH_COMPANIES CUSTOMER { set; get; }
        [ForeignKey("CUSTOMER_MAPPED_GUID")]
        public WH_COMPANIES CUSTOMER_MAPPED { set; get; }
        [ForeignKey("LOCATION_GUID")]
        public WH_LOCATIONS LOCATION { set; get; }
        [ForeignKey("LOCATION_MAPPED_GUID")]
        public WH_LOCATIONS LOCATION_MAPPED { set; get; }
    }

    /// <summary>
    /// One invoice line. Both item keys are nullable, so a line can be stored with no item
    /// resolved. The line declares no tax collection; taxes are reached only through the view line
    /// classes.
    /// </summary>
    public class WH_INVOICE_LINES : CommonDbClass
    {
        public Guid INVOICE_GUID { set; get; }
        public Guid? ITEM_GUID { set; get; }
        public Guid? ITEM_MAPPED_GUID { set; get; }
        public decimal PRICE { set; get; }
        public decimal QUANTITY { set; get; }
        public decimal TOTAL { set; get; }
        public decimal TAX_TOTAL { set; get; }
        /// <summary>
        /// Position of the line within its invoice, limited to the Int16 range.
        /// </summary>
        public Int16 ORDER_NUM { set; get; }

        [ForeignKey("ITEM_GUID")]
        public WH_ITEMS ITEM { set; get; }
        [ForeignKey("ITEM_MAPPED_GUID")]
        public WH_ITEMS ITEM_MAPPED { set; get; }
    }

    /// <summary>
    /// Tax amount and rate applied to one invoice line. There is no navigation back to the line,
    /// only the INVOICE_LINE_GUID column that the view lines' TAXES collections join on.
    /// </summary>
    public class WH_INVOICE_LINES_TAXES : CommonDbClass
    {
        public Guid INVOICE_LINE_GUID { get; set; }
        public Guid TAX_GUID { get; set; }
        public decimal RATE { get; set; }
        public decimal AMOUNT { get; set; }

        [ForeignKey("TAX_GUID")]
        public WH_TAXES TAX { get; set; }
    }

    public class WH_ITEMS : CommonDbClass
    {
        public Guid COMPANY_GUID { set; get; }
        public string ITEM_NAME { set; get; }
        public string EXT_KEY { set; get; }
        public string ARTICLE { set; get; }
        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { get; set; }
    }

    /// <summary>
    /// Holds extra codes for an item, one row per code and any number of rows per ITEM_GUID. No
    /// navigation is declared in either direction, so lookups must join on ITEM_GUID explicitly.
    /// </summary>
    public class WH_ITEMS_CODES : CommonDbClass
    {
        public Guid ITEM_GUID { set; get; }
        public string ITEM_CODE { set; get; }
    }

    public class WH_LOCATIONS : CommonDbClass
    {
        public Guid COMPANY_GUID { set; get; }
        public string LOCATION_NAME { set; get; }
        public string EXT_KEY { set; get; }
        public string COUNTRY { set; get; }
        public string POSTAL_CODE { set; get; }
        public string CITY { set; get; }
        public string STREET { set; get; }
        public string BUILDING_NUMBER { set; get; }
        public string NOTE { set; get; }
        public bool IS_DEFAULT { set; get; }
        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
    }
    #endregion

    #region Таблицы сопоставлений

    /// <summary>
    /// Mapping rows are plain pairs of GUIDs with no navigations, so resolving either side needs a
    /// separate query or join.
    /// </summary>
    public class COMPANIES_MAPPING : CommonDbClass
    {
        public Guid COMPANY_GUID { get; set; }
        public Guid SUPPLIER_GUID { get; set; }
    }

    public class LOCATIONS_MAPPING : CommonDbClass
    {
        public Guid LOCATION_GUID { get; set; }
        public Guid SUPPLIER_LOCATION_GUID { get; set; }
    }

    public class ITEMS_MAPPING : CommonDbClass
    {
        public Guid ITEM_GUID { get; set; }
        public Guid COMPANY_GUID { get; set; }

        /// <summary>
        /// Unlike the other navigations here, this one has no ForeignKey attribute, so EF's naming
        /// conventions decide which column backs it.
        /// </summary>
        public WH_ITEMS ITEM { set; get; }
    }
    #endregion

    #region View классы

    /// <summary>
    /// Read model of outgoing invoices. It mirrors WH_INVOICES without the mapped keys, and
    /// CUSTOMER_GUID is non-nullable, so every row must have a customer.
    /// </summary>
    public class V_OutgoingInvoices : CommonDbClass
    {
        public Int16 VERSION { set; get; }
        public string DOC_ID { set; get; }
        public string DOC_NUMBER { set; get; }
        public DateTime DOC_DATE { set; get; }
        public string CUSTOMER_DOC_ID { set; get; }
        public Guid COMPANY_GUID { set; get; }
        public Guid CUSTOMER_GUID { set; get; }
        public Guid? LOCATION_GUID { set; get; }
        public Int16 LINECOUNT { set; get; }
        public decimal TOTAL_AMOUNT { set; get; }
        public decimal TAX_AMOUNT { set; get; }
        public string NOTE { set; get; }


        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
        [ForeignKey("CUSTOMER_GUID")]
        public WH_COMPANIES CUSTOMER { set; get; }
        [ForeignKey("LOCATION_GUID")]
        public WH_LOCATIONS LOCATION { set; get; }
        /// <summary>
        /// Joins to V_OutgoingInvoiceLines on that view's INVOICE_GUID column.
        /// </summary>
        [ForeignKey("INVOICE_GUID")]
        public ICollection<V_OutgoingInvoiceLines> LINES { set; get; }
    }

    /// <summary>
    /// Incoming counterpart of V_OutgoingInvoices with the same shape, minus CUSTOMER_DOC_ID.
    /// </summary>
    public class V_IncomingInvoices : CommonDbClass
    {
        public Int16 VERSION { set; get; }
        public string DOC_ID { set; get; }
        public string DOC_NUMBER { set; get; }
        public DateTime DOC_DATE { set; get; }
        public Guid COMPANY_GUID { set; get; }
        public Guid CUSTOMER_GUID { set; get; }
        public Guid? LOCATION_GUID { set; get; }
        public Int16 LINECOUNT { set; get; }
        public decimal TOTAL_AMOUNT { set; get; }
        public decimal TAX_AMOUNT { set; get; }
        public string NOTE { set; get; }


        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
        [ForeignKey("CUSTOMER_GUID")]
        public WH_COMPANIES CUSTOMER { set; get; }
        [ForeignKey("LOCATION_GUID")]
        public WH_LOCATIONS LOCATION { set; get; }
        [ForeignKey("INVOICE_GUID")]
        public ICollection<V_IncomingInvoiceLines> LINES { set; get; }
    }

    public class V_IncomingInvoiceLines : CommonDbClass
    {
        public Guid INVOICE_GUID { set; get; }
        public Guid? ITEM_GUID { set; get; }
        public decimal PRICE { set; get; }
        public decimal QUANTITY { set; get; }
        public decimal TOTAL { set; get; }
        public decimal TAX_TOTAL { set; get; }
        public Int16 ORDER_NUM { set; get; }

        [ForeignKey("ITEM_GUID")]
        public WH_ITEMS ITEM { set; get; }
        /// <summary>
        /// Links each view line to WH_INVOICE_LINES_TAXES rows by INVOICE_LINE_GUID. The view
        /// line's key must therefore equal the key of the stored line the taxes belong to.
        /// </summary>
        [ForeignKey("INVOICE_LINE_GUID")]
        public ICollection<WH_INVOICE_LINES_TAXES> TAXES { set; get; }
    }

    public class V_OutgoingInvoiceLines : CommonDbClass
    {
        public Guid INVOICE_GUID { set; get; }
        public Guid? ITEM_GUID { set; get; }
        public decimal PRICE { set; get; }
        public decimal QUANTITY { set; get; }
        public decimal TOTAL { set; get; }
        public decimal TAX_TOTAL { set; get; }
        public Int16 ORDER_NUM { set; get; }

        [ForeignKey("ITEM_GUID")]
        public WH_ITEMS ITEM { set; get; }
        /// <summary>
        /// Same tax join as on the incoming view lines.
        /// </summary>
        [ForeignKey("INVOICE_LINE_GUID")]
        public ICollection<WH_INVOICE_LINES_TAXES> TAXES { set; get; }
    }

    public class DbViewClasses
    {
    }

    #endregion

    #region POCO Классы

    /// <summary>
    /// Not an entity: it has no DbSet and does not derive from CommonDbClass. It is a flat shape
    /// for projecting query results.
    /// </summary>
    public class ITEM_COMPANY
    {
        public Guid COMPANY_GUID { set; get; }
        public string COMPANY_NAME { set; get; }
        public Guid ITEM_GUID { set; get; }
        public string ITEM_NAME { set; get; }
    }

    public class ITEM_COMPANY_MAP
    {
        public Guid COMPANY_GUID { set; get; }
        public string COMPANY_NAME { set; get; }
        public Guid ITEM_GUID { set; get; }
        public string ITEM_NAME { set; get; }
        /// <summary>
        /// The three MAP_ fields are nullable, so an item with no mapped counterpart can still be
        /// projected, with those fields left null.
        /// </summary>
        public Guid? MAP_ITEM_GUID { set; get; }
        public string MAP_ITEM_NAME { set; get; }
        public string MAP_ARTICLE { set; get; }
    }

    /// <summary>
    /// A pair of item keys. It holds GUIDs only, while LOCATION_MAP and COMPANY_MAP hold whole
    /// entities.
    /// </summary>
    public class ITEM_MAP
    {
        public Guid LEFT_ITEM_GUID { set; get; }
        public Guid RIGHT_ITEM_GUID { set; get; }
    }

    public class LOCATION_MAP
    {
        public WH_LOCATIONS LEFT_LOCATION_MAP { set; get; }
        public WH_LOCATIONS RIGHT_LOCATION_MAP { set; get; }
    }

    public class COMPANY_MAP
    {
         public WH_COMPANIES LEFT_COMPANY_MAP { set; get; }
         public WH_COMPANIES RIGHT_COMPANY_MAP { set; get; }
    }

    #endregion

    /// <summary>
    /// Identity data for an API caller: user, company, key and logon time, plus the loaded
    /// SEC_USERS row. It has no DbSet. GenericRepository's session is a SEC_SESSIONS instead, so
    /// only that type supplies the USER_GUID stamped on saved rows.
    /// </summary>
    public class API_SESSION
    {
        public Guid USER_GUID { set; get; }
        public Guid COMPANY_GUID { get; set; }
        public string USERNAME { get; set; }
        public string EMAIL { get; set; }
        
        public string COMPANYNAME { get; set; }
        public string COMPANY_KEY { get; set; }

        public DateTime LOGON_DATETIME { get; set; }
        public string APIKEY { get; set; }

        public SEC_USERS USER { get; set; }
    }


    public class PartnerDbContext : DbContext
    {
        /// <summary>
        /// Connects with the given connection string or connection name, which EF6 resolves either
        /// way.
        /// </summary>
        public PartnerDbContext(string connectionString) : base(connectionString) { }

        /// <summary>
        /// Used whenever a context is created with new(), for example by GenericRepository's
        /// _entities initializer.
        /// </summary>
        public PartnerDbContext()
            : base("PartnerDbConnectionString") { }
        

        public DbSet<EXT_ATTACHMENTS> EXT_ATTACHMENTS { get; set; }
        public DbSet<SEC_COMPANIES_ACCESS> SEC_COMPANIES_ACCESS { get; set; }
        public DbSet<SEC_COMPANIES_ACCESS_REQUESTS> SEC_COMPANIES_ACCESS_REQUESTS { get; set; }
        public DbSet<SEC_PERMISSIONS> SEC_PERMISSIONS { get; set; }
        public DbSet<SEC_ROLES> SEC_ROLES { get; set; }
        public DbSet<SEC_ROLE_PERMISSIONS> SEC_ROLE_PERMISSIONS { get; set; }
        public DbSet<SEC_SESSIONS> SEC_SESSIONS { get; set; }
        public DbSet<SEC_USER_COMPANIES> SEC_USER_COMPANIES { get; set; }
        public DbSet<SEC_USERS> SEC_USERS { get; set; }
        public DbSet<SEC_USERS_ROLES> SEC_USERS_ROLES { get; set; }
        public DbSet<WH_COMPANIES> WH_COMPANIES { get; set; }
        public DbSet<WH_INVOICES> WH_INVOICES { set; get; }
        public DbSet<WH_INVOICE_LINES> WH_INVOICE_LINES { set; get; }
        public DbSet<WH_INVOICE_LINES_TAXES> WH_INVOICE_LINES_TAXES { set; get; }
        /// <summary>
        /// The property name differs from its entity type, WH_TAXES. The property name only affects
        /// how callers reach the set.
        /// </summary>
        public DbSet<WH_TAXES> TAXES { set; get; }
        public DbSet<WH_ITEMS> WH_ITEMS { set; get; }
        public DbSet<WH_ITEMS_CODES> WH_ITEMS_CODES { set; get; }
        public DbSet<WH_LOCATIONS> WH_LOCATIONS { set; get; }

        /// <summary>
        /// The views are mapped like tables, so EF needs each view row to carry a unique entity
        /// key. Reads work the usual way.
        /// </summary>
        public DbSet<V_SEC_USER_COMPANIES> V_SEC_USER_COMPANIES { set; get; }
        public DbSet<V_OutgoingInvoices> V_OutgoingInvoices { set; get; }
        public DbSet<V_OutgoingInvoiceLines> V_OutgoingInvoiceLines { set; get; }
        public DbSet<V_IncomingInvoices> V_IncomingInvoices { set; get; }
        public DbSet<V_IncomingInvoiceLines> V_IncomingInvoiceLines { set; get; }
        
        /// <summary>
        /// Adds no configuration of its own, so the whole mapping comes from the attributes above
        /// and EF's defaults.
        /// </summary>
        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }

    }
}
