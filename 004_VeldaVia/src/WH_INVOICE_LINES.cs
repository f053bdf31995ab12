/*
 * Invoice line with price, quantity and a stored total, plus nullable item and mapped item GUIDs,
 * each beside its own WH_ITEMS reference.
 */
using System;

namespace VeldaVia {
    public class WH_INVOICE_LINES {

        public Guid GUID_RECORD { get; set; }

        public Guid INVOICE_GUID { get; set; }

        public Guid? ITEM_GUID { get; set; }

        public Guid? ITEM_MAPPED_GUID { get; set; }

        public decimal PRICE { get; set; }

        public decimal QUANTITY { get; set; }

        public decimal TOTAL { get; set; }

        public WH_ITEMS ITEM { get; set;}

        public WH_ITEMS ITEM_MAPPED { get; set; }
    }
}
