/*
 * Item record tied to a company through COMPANY_GUID, with a COMPANY reference set separately from
 * it.
 */
using System;

namespace VeldaVia {
    public class WH_ITEMS {

        public Guid GUID_RECORD { get; set; }

        public Guid COMPANY_GUID { get; set; }

        public string ITEM_NAME { get; set; }

        public string EXT_KEY { get; set; }

        public WH_COMPANIES COMPANY { get; set; }
    }
}
