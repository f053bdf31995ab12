using System;

namespace API.Models
{
    /// <summary>
    /// A company; OWNER_GUID is the company whose counterparty it is (null for a company of its own).
    /// </summary>
    public class WH_COMPANIES : CommonDbClass
    {
        public string COMPANY_NAME { set; get; }
        public string EXT_KEY { set; get; }
        public string NOTE { set; get; }
        public Guid? OWNER_GUID { set; get; }
    }
}
