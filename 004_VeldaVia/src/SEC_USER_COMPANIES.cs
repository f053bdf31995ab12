/*
 * Links USER_GUID to ALLOW_TO_GUID with a SECURITY_CODE and IS_ALLOWED flag; COMPANY is set
 * separately from either GUID.
 */
using System;

namespace VeldaVia {
    public class SEC_USER_COMPANIES {

        public Guid GUID_RECORD { get; set; }

        public Guid USER_GUID { get; set; }

        public Guid ALLOW_TO_GUID { get; set; }

        public string SECURITY_CODE { get; set; }

        public bool IS_ALLOWED { get; set; }

        public WH_COMPANIES COMPANY { get; set; }
    }
}
