/*
 * Company record with a GUID, name, external key and note, optionally pointing to another company
 * through OWNER.
 */
using System;

namespace VeldaVia {
    public class WH_COMPANIES {
        public Guid GUID_RECORD { get; set; }

        public string COMPANY_NAME { get; set; }

        public string EXT_KEY { get; set; }

        public string NOTE { get; set; }

        public Guid? OWNER_GUID { get; set; }

        public WH_COMPANIES OWNER { get; set; }

        /// <summary>
        /// A COMPANY_MAP holds WH_COMPANIES that can carry their own MAP, so object graphs can
        /// cycle.
        /// </summary>
        public COMPANY_MAP MAP { get; set; }

    }
}
