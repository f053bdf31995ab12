/*
 * Links COMPANY_GUID to ALLOW_TO_GUID with a SECURITY_CODE and IS_ALLOWED flag; COMPANY and
 * ALLOW_COMPANY are set separately from those GUIDs.
 */
using System;

namespace VeldaVia {
    public class SEC_COMPANIES_ACCESS {
        public Guid GUID_RECORD { get; set; }

        public Guid COMPANY_GUID { get; set; }

        public Guid ALLOW_TO_GUID { get; set; }

        public string SECURITY_CODE { get; set; }

        public bool IS_ALLOWED { get; set; }


        public WH_COMPANIES COMPANY { get; set; }

        public WH_COMPANIES ALLOW_COMPANY { get; set; }
    }
}
