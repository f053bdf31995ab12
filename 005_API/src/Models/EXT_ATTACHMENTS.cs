using System;

namespace API.Models
{
    /// <summary>
    /// A file attached to the record RECORD_GUID.
    /// </summary>
    public class EXT_ATTACHMENTS : CommonDbClass
    {
        public Guid RECORD_GUID { set; get; }
        public string FILE_NAME { set; get; }
        public byte[] FILE_DATA { set; get; }
    }
}
