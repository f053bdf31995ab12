/*
 * Invoice header with document fields, totals and lines; company, customer and location each
 * appear as an original and a mapped GUID, each beside its own object reference.
 */
using System;
using System.Collections.Generic;

namespace VeldaVia {
    public class WH_INVOICES {

        public Guid GUID_RECORD { get; set; }

        public short VERSION { get; set; }

        public Guid COMPANY_GUID { get; set; }

        public Guid? COMPANY_MAPPED_GUID { get; set; }

        public string DOC_ID { get; set; }

        public string DOC_NUMBER { get; set; }

        public DateTime DOC_DATE { get; set; }

        public Guid? CUSTOMER_GUID { get; set; }

        public Guid? CUSTOMER_MAPPED_GUID { get; set; }

        public Guid? LOCATION_GUID { get; set; }

        public Guid? LOCATION_MAPPED_GUID { get; set; }
        
        public string CUSTOMER_DOC_ID { get; set; }

        /// <summary>
        /// LINECOUNT is set independently of LINES; nothing here keeps it equal to the number of
        /// lines.
        /// </summary>
        public short LINECOUNT { get; set; }

        /// <summary>
        /// TOTAL_AMOUNT and TAX_AMOUNT are stored as given, not summed from LINES here.
        /// </summary>
        public decimal TOTAL_AMOUNT { get; set; }

        public decimal TAX_AMOUNT { get; set; }

        public string NOTE { get; set; }

        /// <summary>
        /// As an IEnumerable, LINES may be a lazy sequence that reruns on each enumeration.
        /// </summary>
        public IEnumerable<WH_INVOICE_LINES> LINES { get; set; }

        public WH_COMPANIES COMPANY { get; set; }

        public WH_COMPANIES COMPANY_MAPPED { get; set; }

        public WH_COMPANIES CUSTOMER { get; set; }
        
        public WH_COMPANIES CUSTOMER_MAPPED { get; set; }

        public WH_LOCATIONS LOCATION { get; set; }

        public WH_LOCATIONS LOCATION_MAPPED { get; set; }
    }
}
