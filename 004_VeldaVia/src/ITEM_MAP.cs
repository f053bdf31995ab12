/*
 * Pairs a left and a right item by GUID alone, without holding the item objects.
 */
using System;

namespace VeldaVia {
    public class ITEM_MAP {

        public Guid LEFT_ITEM_GUID { get; set; }

        public Guid RIGHT_ITEM_GUID { get; set; }
    }
}
