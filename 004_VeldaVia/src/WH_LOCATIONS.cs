/*
 * Location record for a company, with address parts as plain strings, a note and an IS_DEFAULT
 * flag.
 */
using System;

namespace VeldaVia {
    public class WH_LOCATIONS {

        public Guid GUID_RECORD { get; set; }

        public Guid COMPANY_GUID { get; set; }

        public string LOCATION_NAME { get; set; }

        public string EXT_KEY { get; set; }

        public string COUNTRY { get; set; }

        public string POSTAL_CODE { get; set; }

        public string CITY { get; set; }

        public string STREET { get; set; }

        public string BUILDING_NUMBER { get; set; }

        public string NOTE { get; set; }

        /// <summary>
        /// This class does not limit IS_DEFAULT to one location per COMPANY_GUID.
        /// </summary>
        public bool IS_DEFAULT { get; set; }

        public WH_COMPANIES COMPANY { get; set; }
    }
}
