/*
 * Holds a catalog classifier (identifier, name, owner, description, and lists of groups,
 * properties and price types) as a plain data class that XmlSerializer reads and writes. The
 * XmlElement and XmlArray attributes fix the element order from 0 to 6, so the XML always follows
 * that sequence whatever order the properties are set in. The constructor fills every reference
 * member except the strings, so callers can add to the lists or fill in the owner right after
 * construction.
 */
namespace CommerceML.Version205_b2
{
    /// <summary>
    /// Classifier holding groups, properties and price types, with an owner.
    /// </summary>
    public class Классификатор
    {

        /// <summary>
        /// Backing fields hold exactly what the properties set and return, with no checks, so nulls
        /// and duplicates pass through as given.
        /// </summary>
        private string идField;

        private string наименованиеField;

        private Контрагент владелецField;

        private string описаниеField;

        private System.Collections.Generic.List<Группа> группыField;

        private System.Collections.Generic.List<Свойство> свойстваField;

        private System.Collections.Generic.List<ТипЦены> типыЦенField;

        /// <summary>
        /// Владелец is created here, so it is always written unless set to null. The lists start
        /// empty.
        /// </summary>
        public Классификатор()
        {
            // The lists are created up front so that Add works on a new instance without a null
            // check.
            this.типыЦенField = new System.Collections.Generic.List<ТипЦены>();
            this.свойстваField = new System.Collections.Generic.List<Свойство>();
            this.группыField = new System.Collections.Generic.List<Группа>();
            this.владелецField = new Контрагент();
        }

        /// <summary>
        /// Order 0 puts the identifier first and Order 1 the name right after it.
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

        /// <summary>
        /// XmlSerializer requires Order on every serialized member once any member uses it, so a
        /// new property here needs its own Order value or serialization fails.
        /// </summary>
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

        /// <summary>
        /// The owner is written as a nested element between the name and the description.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 2)]
        public Контрагент Владелец
        {
            get
            {
                return this.владелецField;
            }
            set
            {
                this.владелецField = value;
            }
        }

        /// <summary>
        /// A null description is left out of the output, since these elements do not set
        /// IsNullable.
        /// </summary>
        [System.Xml.Serialization.XmlElement(Order = 3)]
        public string Описание
        {
            get
            {
                return this.описаниеField;
            }
            set
            {
                this.описаниеField = value;
            }
        }

        /// <summary>
        /// Unqualified form writes the wrapper and its items without the namespace prefix of the
        /// document.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public System.Collections.Generic.List<Группа> Группы
        {
            get
            {
                return this.группыField;
            }
            set
            {
                // Assigning null replaces the empty list from the constructor, and the groups
                // wrapper is then not written.
                this.группыField = value;
            }
        }

        /// <summary>
        /// IsNullable = false on the items means null entries in the list are not written as nil
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public System.Collections.Generic.List<Свойство> Свойства
        {
            get
            {
                return this.свойстваField;
            }
            set
            {
                this.свойстваField = value;
            }
        }

        /// <summary>
        /// Price types go at position 6, after groups (4) and properties (5).
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public System.Collections.Generic.List<ТипЦены> ТипыЦен
        {
            get
            {
                return this.типыЦенField;
            }
            set
            {
                this.типыЦенField = value;
            }
        }
    }
}
