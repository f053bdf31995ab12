/*
 * Holds a classifier id as text together with a list of ТипЦены entries, each mapped to a child
 * element by the XmlSerializer.
 */
namespace CommerceML.Version205_b4
{
    public class ПакетПредложенийТипыЦен
    {

        private string идКлассификатораField;

        private System.Collections.Generic.List<ТипЦены> типЦеныField;

        /// <summary>
        /// The list starts empty. With no XmlElement attribute, it serializes as one ТипЦены
        /// wrapper with a child per entry, not as repeated ТипЦены elements.
        /// </summary>
        public ПакетПредложенийТипыЦен()
        {
            this.типЦеныField = new System.Collections.Generic.List<ТипЦены>();
        }

        public string ИдКлассификатора
        {
            get
            {
                return this.идКлассификатораField;
            }
            set
            {
                this.идКлассификатораField = value;
            }
        }

        public System.Collections.Generic.List<ТипЦены> ТипЦены
        {
            get
            {
                return this.типЦеныField;
            }
            set
            {
                this.типЦеныField = value;
            }
        }
    }
}
