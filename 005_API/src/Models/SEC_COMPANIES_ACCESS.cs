using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace API.Models
{
    /// <summary>
    /// Grants the company ALLOW_TO_GUID access to the records of the company COMPANY_GUID.
    /// </summary>
    public class SEC_COMPANIES_ACCESS : CommonDbClass
    {
        public Guid COMPANY_GUID { set; get; }
        public Guid ALLOW_TO_GUID { set; get; }
        public string SECURITY_CODE { set; get; }
        public bool IS_ALLOWED { set; get; }

        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
        [ForeignKey("ALLOW_TO_GUID")]
        public WH_COMPANIES ALLOW_COMPANY { set; get; }
    }

    /// <summary>
    /// A code offered by COMPANY_GUID (USER_GUID), used by ALLOW_TO_GUID, confirmed by the owner.
    /// </summary>
    public class SEC_COMPANIES_ACCESS_REQUESTS : CommonDbClass
    {
        public Guid COMPANY_GUID { set; get; }
        public Guid USER_GUID { set; get; }
        public string SECURITY_CODE_HASH { set; get; }
        public DateTime CREATE_DATE { set; get; }
        public DateTime EXPIRATION_DATE { set; get; }
        public bool IS_ALLOWED { set; get; }
        public Guid? ALLOW_TO_GUID { set; get; }
        public DateTime? ACTIVATION_DATE { set; get; }
        public Guid? ACTIVATION_USER_GUID { set; get; }
        public Guid? ACCESS_GUID { set; get; }
        public DateTime? CONFIRMED_DATE { set; get; }
        public Guid? CONFIRMED_USER_GUID { set; get; }

        [ForeignKey("COMPANY_GUID")]
        public WH_COMPANIES COMPANY { set; get; }
    }
}
