/*
 * A flat row joining a company and an item to an optional mapped item; only MAP_ITEM_GUID may be
 * null among the GUIDs.
 */
using System;

namespace VeldaVia {
    public class ITEM_COMPANY_MAP {

        public Guid COMPANY_GUID { get; set; }

        public string COMPANY_NAME { get; set; }

        public Guid ITEM_GUID { get; set; }

        public string ITEM_NAME { get; set; }

        public Guid? MAP_ITEM_GUID { get; set; }

        public string MAP_ITEM_NAME { get; set; }
    }
}
