/*
 * One logon of a user acting for a company, with its client IP and API key. The logoff time is
 * nullable, unlike the logon time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace API.Models
{
    public class SEC_SESSIONS : CommonDbClass
    {
        public Guid USER_GUID { set; get; }
        public Guid COMPANY_GUID { set; get; }
        public DateTime LOGON_DATETIME { set; get; }
        public DateTime? LOGOFF_DATETIME { set; get; }
        public string IP { set; get; }
        public string APIKEY { set; get; }

        /// <summary>
        /// The ForeignKey attributes bind USER and COMPANY to these GUID columns.
        /// </summary>
        [ForeignKey("USER_GUID")]
        public SEC_USERS USER { set; get; }
        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
    }
}
