/*
 * A plain data holder for one invoice's header values, plus references to the related company,
 * customer, location and line objects, with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace VeldaVia
{
    public class Invoices
    {
        public System.Guid GUID_RECORD { get; set; }
        public short VERSION { get; set; }
        public string DOC_ID { get; set; }
        public string DOC_NUMBER { get; set; }
        public System.DateTime DOC_DATE { get; set; }
        public System.Guid COMPANY_GUID { get; set; }
        public System.Guid CUSTOMER_GUID { get; set; }
        /// <summary>
        /// Unlike the company and customer GUIDs, this one can hold no value.
        /// </summary>
        public Nullable<System.Guid> LOCATION_GUID { get; set; }
        /// <summary>
        /// Stored separately from LINES; nothing here keeps the two in step.
        /// </summary>
        public short LINECOUNT { get; set; }
        public decimal TOTAL_AMOUNT { get; set; }
        public decimal TAX_AMOUNT { get; set; }
        public string NOTE { get; set; }
        public WH_COMPANIES COMPANY { get; set; }
        /// <summary>
        /// Uses the same type as COMPANY.
        /// </summary>
        public WH_COMPANIES CUSTOMER { get; set; }
        public WH_LOCATIONS LOCATION { get; set; }
        public IEnumerable<InvoiceLines> LINES { get; set; }
    }
}
