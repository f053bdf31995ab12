/*
 * Extends Товар with a list of Цена entries and an optional quantity. The quantity is written only
 * while its Specified partner is true.
 */
namespace CommerceML.Version205_b4
{
    public class ПакетПредложенийПредложение : Товар
    {

        private System.Collections.Generic.List<Цена> ценыField;

        private decimal количествоField;

        private bool количествоFieldSpecified;

        /// <summary>
        /// Prices start as an empty list, which still writes an empty Цены wrapper.
        /// </summary>
        public ПакетПредложенийПредложение()
        {
            this.ценыField = new System.Collections.Generic.List<Цена>();
        }

        /// <summary>
        /// Entries are written under the type name Цена inside the Цены wrapper, and null entries
        /// are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 0)]
        public System.Collections.Generic.List<Цена> Цены
        {
            get
            {
                return this.ценыField;
            }
            set
            {
                this.ценыField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public decimal Количество
        {
            get
            {
                return this.количествоField;
            }
            set
            {
                this.количествоField = value;
            }
        }

        /// <summary>
        /// Must be true for Количество to be written; setting Количество = 5 alone leaves it out. A
        /// read sets this to true when the element is present, which tells a sent 0 from no
        /// quantity.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool КоличествоSpecified
        {
            get
            {
                return this.количествоFieldSpecified;
            }
            set
            {
                this.количествоFieldSpecified = value;
            }
        }
    }
}
