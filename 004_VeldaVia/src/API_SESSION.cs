/*
 * Carries a session's user and company identifiers, names, logon time and API key as plain
 * settable properties with no logic.
 */
using System;

namespace VeldaVia {
    public class API_SESSION {

        public Guid USER_GUID { get; set; }

        public Guid COMPANY_GUID { get; set; }

        public string USERNAME { get; set; }

        public string EMAIL { get; set; }

        public string COMPANYNAME { get; set; }

        public string COMPANY_KEY { get; set; }

        public DateTime LOGON_DATETIME { get; set; }

        public string APIKEY { get; set; }
    }
}
