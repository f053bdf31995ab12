/*
 * Role-based permission entities. Roles and permissions are named rows, linked many-to-many by
 * SEC_ROLE_PERMISSIONS and assigned to users by SEC_USERS_ROLES through plain GUID columns,
 * without navigation properties.
 */
using System;

namespace API.Models
{
    public class SEC_ROLES : CommonDbClass
    {
        public string ROLE_NAME { set; get; }
    }

    public class SEC_PERMISSIONS : CommonDbClass
    {
        public string PERMISSION_NAME { set; get; }
    }

    public class SEC_ROLE_PERMISSIONS : CommonDbClass
    {
        public Guid ROLE_GUID { set; get; }
        public Guid PERMISSION_GUID { set; get; }
    }

    public class SEC_USERS_ROLES : CommonDbClass
    {
        public Guid USER_GUID { set; get; }
        public Guid ROLE_GUID { set; get; }
    }
}
