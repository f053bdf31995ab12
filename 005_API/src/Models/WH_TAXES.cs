/*
 * A tax as a named row keyed by the shared GUID base.
 */
namespace API.Models
{
    public class WH_TAXES : CommonDbClass
    {
        public string TAX_NAME { set; get; }
    }
}
