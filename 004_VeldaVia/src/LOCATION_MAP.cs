/*
 * Pairs a left and a right WH_LOCATIONS instance as settable references.
 */
namespace VeldaVia {
    public class LOCATION_MAP {

        public WH_LOCATIONS LEFT_LOCATION_MAP { get; set; }

        public WH_LOCATIONS RIGHT_LOCATION_MAP { get; set; }
    }
}
