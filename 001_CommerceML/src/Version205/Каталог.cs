/*
 * Describes a catalog for XmlSerializer: identifier, classifier reference, name, owner, goods list
 * and description as ordered elements. An optional attribute marks that only changes are included.
 * The constructor creates the owner and the goods list, so a new catalog writes an empty
 * <Владелец/> and <Товары/> until they are filled or set to null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using CommerceML.Version205;



namespace CommerceML.version205 {
    public class Каталог {
        private string идField;
        private string идКлассификатораField;
        private string наименованиеField;
        private Контрагент владелецField;
        private List<Товар> товарыField;
        private string описаниеField;
        private bool содержитТолькоИзмененияField;
        private bool содержитТолькоИзмененияFieldSpecified;
        public Каталог() {
            товарыField = new List<Товар>();
            владелецField = new Контрагент();
        }
        /// <summary>
        /// Order 0 to 5 fixes the element sequence. The attribute property needs no Order, but any
        /// new element property does.
        /// </summary>
        [XmlElement(Order = 0)]
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string ИдКлассификатора {
            get {
                return this.идКлассификатораField;
            }
            set {
                this.идКлассификатораField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }

        [XmlElement(Order = 3)]
        public Контрагент Владелец {
            get {
                return this.владелецField;
            }
            set {
                this.владелецField = value;
            }
        }

        /// <summary>
        /// Each item is written under its type name, Товар.
        /// </summary>
        [XmlArray(Order = 4)]
        [XmlArrayItem(IsNullable = false)]
        public List<Товар> Товары {
            get {
                return this.товарыField;
            }
            set {
                this.товарыField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }

        /// <summary>
        /// A bool is written only while СодержитТолькоИзмененияSpecified is true. Otherwise the
        /// attribute is absent and false is not sent.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool СодержитТолькоИзменения {
            get {
                return this.содержитТолькоИзмененияField;
            }
            set {
                this.содержитТолькоИзмененияField = value;
            }
        }

        /// <summary>
        /// On reading, XmlSerializer sets this to true when the attribute is present. A false value
        /// after reading therefore means the attribute was missing, not that it held false.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool СодержитТолькоИзмененияSpecified {
            get {
                return this.содержитТолькоИзмененияFieldSpecified;
            }
            set {
                this.содержитТолькоИзмененияFieldSpecified = value;
            }
        }
    }
}
