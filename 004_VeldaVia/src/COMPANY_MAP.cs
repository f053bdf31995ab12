/*
 * Pairs a left and a right WH_COMPANIES instance as settable references.
 */
namespace VeldaVia {
    public class COMPANY_MAP {

        public WH_COMPANIES LEFT_COMPANY_MAP { get; set; }

        public WH_COMPANIES RIGHT_COMPANY_MAP { get; set; }

    }
}
