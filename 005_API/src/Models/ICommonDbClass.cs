using System;
using System.ComponentModel.DataAnnotations;


namespace API.Models
{
    /* функції які повинен мати кожен клас що буде записуватись до DBContext*/
    public interface ICommonDbClass
    {
        /// <summary>
        /// Each entity stored through the DbContext has a Guid key plus creation and update audit
        /// fields.
        /// </summary>
        Guid GUID_RECORD { get; set; }
        DateTime? DATECREATE { get; set; }
        DateTime? DATEUPDATE { get; set; }
        Guid? USERCREATE_GUID { get; set; }
        Guid? USERUPDATE_GUID { get; set; }
    }
}
