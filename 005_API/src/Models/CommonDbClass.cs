/*
 * Base entity with a code-assigned GUID key and nullable audit columns for creation and update
 * times and users.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace API.Models
{
    /* Общие поля всех таблиц DBContext; ключ GUID_RECORD задаёт код */
    public class CommonDbClass : ICommonDbClass
    {
        /// <summary>
        /// The key must be set before saving.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid GUID_RECORD { get; set; }
        public DateTime? DATECREATE { get; set; }
        public DateTime? DATEUPDATE { get; set; }
        public Guid? USERCREATE_GUID { get; set; }
        public Guid? USERUPDATE_GUID { get; set; }
    }
}
