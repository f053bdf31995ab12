/*
 * Describes a party with an identifier, name, comment, address, a list of contacts and a list of
 * representatives. The Order values fix the sequence of their child elements. The constructor
 * fills every reference member, so a new instance already writes an Адрес element plus empty
 * Контакты and Представители wrappers, even when nothing else was set.
 */
namespace CommerceML.Version205_b2
{
    public class Контрагент
    {

        private string идField;

        private string наименованиеField;

        private System.Collections.Generic.List<object> itemsField;

        private string комментарийField;

        private Адрес адресField;

        private System.Collections.Generic.List<КонтактнаяИнформацияКонтакт> контактыField;

        private System.Collections.Generic.List<КонтрагентПредставитель> представителиField;

        /// <summary>
        /// Each assignment just replaces null with an empty object. Callers can then add contacts
        /// or representatives, or fill the address, without a null check; their order here does not
        /// matter.
        /// </summary>
        public Контрагент()
        {
            this.представителиField = new System.Collections.Generic.List<КонтрагентПредставитель>();
            this.контактыField = new System.Collections.Generic.List<КонтактнаяИнформацияКонтакт>();
            this.адресField = new Адрес();
            this.itemsField = new System.Collections.Generic.List<object>();
        }

        /// <summary>
        /// Order 1 keeps the identifier first. The 2, 4 and 5 values keep name, comment and address in
        /// that sequence, before the contacts (6) and representatives (7).
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 1)]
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

        [System.Xml.Serialization.XmlElement(Order = 2)]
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

        [System.Xml.Serialization.XmlElement(Order = 4)]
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

        [System.Xml.Serialization.XmlElement(Order = 5)]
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
        /// Entries are written as Контакт elements inside a Контакты wrapper. Unqualified form puts
        /// both in no namespace, and IsNullable = false means a null entry is not written as a nil
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Контакт", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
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

        /// <summary>
        /// Same layout as Контакты, with each КонтрагентПредставитель written as a Представитель
        /// element inside a Представители wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Представитель", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public System.Collections.Generic.List<КонтрагентПредставитель> Представители
        {
            get
            {
                return this.представителиField;
            }
            set
            {
                this.представителиField = value;
            }
        }
    }
}
