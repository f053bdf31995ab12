/*
 * Stores one invoice line: its invoice GUID, amounts and an optional item.
 */
using System;

namespace VeldaVia {
    public class InvoiceLines {


        public Guid GUID_RECORD { get; set; }

        public Guid INVOICE_GUID { get; set; }

        public Guid? ITEM_GUID { get; set; }

        public decimal PRICE { get; set; }

        public decimal QUANTITY { get; set; }

        /// <summary>
        /// TOTAL is stored as given; nothing here derives it from PRICE times QUANTITY.
        /// </summary>
        public decimal TOTAL { get; set; }

        public decimal TAX_TOTAL { get; set; }

        public WH_ITEMS ITEM { get; set; }
    }
}
