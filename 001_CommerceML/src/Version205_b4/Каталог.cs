/*
 * Holds a catalog with an id, a classifier id, a name, an owner as a Контрагент, a list of Товар
 * items, a description and an optional flag for whether only changes are included. The constructor
 * creates the owner and the item list, so on a new instance only the strings start null. The flag
 * is written only when its Specified partner is true.
 */
namespace CommerceML.Version205_b4
{
    public class Каталог
    {

        private string идField;

        private string идКлассификатораField;

        private string наименованиеField;

        private Контрагент владелецField;

        private System.Collections.Generic.List<Товар> товарыField;

        private string описаниеField;

        private bool содержитТолькоИзмененияField;

        private bool содержитТолькоИзмененияFieldSpecified;

        /// <summary>
        /// Because Владелец is created up front, a serialized catalog carries a Владелец element
        /// unless the caller sets it to null.
        /// </summary>
        public Каталог()
        {
            this.товарыField = new System.Collections.Generic.List<Товар>();
            this.владелецField = new Контрагент();
        }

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
        /// Plain text; nothing here links it to a classifier object or checks that it is present.
        /// </summary>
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
        /// Each entry is written under the type name Товар inside a Товары wrapper. Null entries
        /// are not written, because IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        [System.Xml.Serialization.XmlArray(Order = 4)]
        public System.Collections.Generic.List<Товар> Товары
        {
            get
            {
                return this.товарыField;
            }
            set
            {
                this.товарыField = value;
            }
        }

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
        /// With СодержитТолькоИзмененияSpecified false, the element is left out whatever this
        /// holds. After a read, false and absent look the same unless the Specified flag is
        /// checked.
        /// </summary>
        public bool СодержитТолькоИзменения
        {
            get
            {
                return this.содержитТолькоИзмененияField;
            }
            set
            {
                this.содержитТолькоИзмененияField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified
        {
            get
            {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set
            {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }
}
