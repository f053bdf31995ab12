/*
 * Describes a site with an identifier, name, comment, address and contact list. Every serialized
 * member carries an Order from 0 to 4, so the elements always come out in that sequence. The
 * constructor creates the address and the contact list, so neither is null on a new instance.
 */
namespace CommerceML.Version205_b2
{
    public class Склад
    {

        private string идField;

        private string наименованиеField;

        private string комментарийField;

        private Адрес адресField;

        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;

        /// <summary>
        /// A new instance therefore writes an Адрес element and an empty Контакты wrapper, even
        /// before anything is filled in; set Адрес to null to leave it out.
        /// </summary>
        public Склад()
        {
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new Адрес();
        }

        /// <summary>
        /// Order 0 keeps the identifier first. The 1-3 values keep name, comment and address in
        /// sequence, before the contacts (4).
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Ид
        {
            get
            {
                return this.идField;
            }
            set
            {
                this.идField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string Наименование
        {
            get
            {
                return this.наименованиеField;
            }
            set
            {
                this.наименованиеField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string Комментарий
        {
            get
            {
                return this.комментарийField;
            }
            set
            {
                this.комментарийField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public Адрес Адрес
        {
            get
            {
                return this.адресField;
            }
            set
            {
                this.адресField = value;
            }
        }

        /// <summary>
        /// Entries are written as Контакт elements inside a Контакты wrapper, with both in no
        /// namespace because the form is Unqualified. Null entries are not written, because
        /// IsNullable is false. The numbering starts at 0 here and at 1 in Контрагент; only the
        /// relative order matters.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> Контакты
        {
            get
            {
                return this.контактыField;
            }
            set
            {
                this.контактыField = value;
            }
        }
    }
}
