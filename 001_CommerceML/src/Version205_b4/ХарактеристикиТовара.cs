/*
 * Holds a list of ХарактеристикиТовараХарактеристикаТовара entries. The constructor starts it
 * empty, and the serializer writes it as a ХарактеристикаТовара wrapper with one child per entry.
 */
namespace CommerceML.Version205_b4
{
    public class ХарактеристикиТовара
    {
        private System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> характеристикаТовараField;

        /// <summary>
        /// Starting empty keeps the getter non-null for callers that add entries; an empty list
        /// still writes an empty wrapper.
        /// </summary>
        public ХарактеристикиТовара()
        {
            this.характеристикаТовараField = new System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара>();
        }

        public System.Collections.Generic.List<ХарактеристикиТовараХарактеристикаТовара> ХарактеристикаТовара
        {
            get
            {
                return this.характеристикаТовараField;
            }
            set
            {
                this.характеристикаТовараField = value;
            }
        }
    }
}
