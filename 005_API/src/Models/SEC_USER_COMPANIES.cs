/*
 * Two entities with the same user-to-company columns: the writable table and its read-only view.
 * Both reach the granted company through ALLOW_TO_GUID.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace API.Models
{
    /// <summary>
    /// Grants the user USER_GUID access to the company ALLOW_TO_GUID.
    /// </summary>
    public class SEC_USER_COMPANIES : CommonDbClass
    {
        public Guid USER_GUID { set; get; }
        public Guid ALLOW_TO_GUID { set; get; }
        public string SECURITY_CODE { set; get; }
        public bool IS_ALLOWED { set; get; }

        [ForeignKey("ALLOW_TO_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
        /// <summary>
        /// Only the table entity navigates to the user. SEC_USERS.COMPANIES loads the view rows by
        /// USER_GUID.
        /// </summary>
        [ForeignKey("USER_GUID")]
        public SEC_USERS USER { set; get; }
    }

    /// <summary>
    /// View over SEC_USER_COMPANIES (read only).
    /// </summary>
    public class V_SEC_USER_COMPANIES : CommonDbClass
    {
        public Guid USER_GUID { set; get; }
        public Guid ALLOW_TO_GUID { set; get; }
        public string SECURITY_CODE { set; get; }
        public bool IS_ALLOWED { set; get; }

        [ForeignKey("ALLOW_TO_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
    }
}
