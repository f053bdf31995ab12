/*
 * Pairs an invoice line GUID with a tax GUID and carries a decimal VALUE for that pairing.
 */
using System;

namespace API.Models
{
    public class WH_INVOICE_LINE_TAXES : CommonDbClass, ICommonDbClass
    {
        public Guid INVOICE_LINE_GUID
        {
            get;
            set;
        }

        public Guid TAX_GUID
        {
            get;
            set;
        }

        public decimal VALUE
        {
            get;
            set;
        }
    }
}
