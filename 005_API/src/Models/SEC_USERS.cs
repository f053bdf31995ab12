using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace API.Models
{
    public class SEC_USERS : CommonDbClass
    {
        public string EMAIL { set; get; }
        public string USERNAME { set; get; }
        public string FIRSTNAME { set; get; }
        public string LASTNAME { set; get; }
        public string PASSWORD_HASH { set; get; }

        /// <summary>
        /// The user's companies (V_SEC_USER_COMPANIES rows of this user).
        /// </summary>
        [ForeignKey("USER_GUID")]
        public ICollection<V_SEC_USER_COMPANIES> COMPANIES { set; get; }
        /// <summary>
        /// Companies this user has offered access to (SEC_COMPANIES_ACCESS_REQUESTS made by this user).
        /// </summary>
        [ForeignKey("USER_GUID")]
        public ICollection<SEC_COMPANIES_ACCESS_REQUESTS> ALLOW_COMPANIES { set; get; }
    }
}
