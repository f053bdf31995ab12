/*
 * Describes a property definition for XML exchange: its id, name and text, whether it is required
 * or multiple, its value type, its allowed values and one scope flag. The optional enum and bool
 * members follow the Specified pattern: a companion bool decides whether the member is written,
 * and the serializer sets it to true when reading finds the element. Construction pre-creates the
 * ВариантыЗначений container, whose own constructor creates its two lists, so callers can append
 * allowed values without null checks.
 */
namespace CommerceML.Version205 {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    public class Свойство {
        
        private string идField;
        
        private string наименованиеField;
        
        private string описаниеField;
        
        private ОбязательностьСвойствТип обязательноеField;

        private bool обязательноеFieldSpecified;

        private bool множественноеField;

        private bool множественноеFieldSpecified;

        private ТипЗначенийТип типЗначенийField;

        private bool типЗначенийFieldSpecified;
        
        private СвойствоВариантыЗначений вариантыЗначенийField;
        
        /// <summary>
        /// Item holds a single bool whose element name is chosen by ItemElementName. Each object
        /// can therefore carry at most one of ДляТоваров, ДляПредложений or ДляДокументов, never
        /// two at once.
        /// </summary>
        private bool itemField;
        
        private ItemChoiceType1 itemElementNameField;

        /// <summary>
        /// Because ВариантыЗначений is created here, a new Свойство is serialized with a
        /// ВариантыЗначений element even when no values were added. Assign null to leave it out.
        /// </summary>
        public Свойство() {
            this.вариантыЗначенийField = new СвойствоВариантыЗначений();
        }
        
        public string Ид {
            get {
                return this.идField;
            }
            set {
                this.идField = value;
            }
        }
        
        public string Наименование {
            get {
                return this.наименованиеField;
            }
            set {
                this.наименованиеField = value;
            }
        }
        
        public string Описание {
            get {
                return this.описаниеField;
            }
            set {
                this.описаниеField = value;
            }
        }
        
        public ОбязательностьСвойствТип Обязательное {
            get {
                return this.обязательноеField;
            }
            set {
                this.обязательноеField = value;
            }
        }
        
        /// <summary>
        /// Unless this is set to true, Обязательное is not written. After reading, it is true only
        /// when the element was present, so check it before relying on the enum value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ОбязательноеSpecified {
            get {
                return this.обязательноеFieldSpecified;
            }
            set {
                this.обязательноеFieldSpecified = value;
            }
        }
        
        public bool Множественное {
            get {
                return this.множественноеField;
            }
            set {
                this.множественноеField = value;
            }
        }
        
        /// <summary>
        /// Множественное has the same rule: a false value read back is ambiguous unless
        /// МножественноеSpecified is checked.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool МножественноеSpecified {
            get {
                return this.множественноеFieldSpecified;
            }
            set {
                this.множественноеFieldSpecified = value;
            }
        }
        
        public ТипЗначенийТип ТипЗначений {
            get {
                return this.типЗначенийField;
            }
            set {
                this.типЗначенийField = value;
            }
        }
        
        /// <summary>
        /// The enum's default value cannot be told apart from an explicit one unless this flag is
        /// checked.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ТипЗначенийSpecified {
            get {
                return this.типЗначенийFieldSpecified;
            }
            set {
                this.типЗначенийFieldSpecified = value;
            }
        }
        
        public СвойствоВариантыЗначений ВариантыЗначений {
            get {
                return this.вариантыЗначенийField;
            }
            set {
                this.вариантыЗначенийField = value;
            }
        }
        
        /// <summary>
        /// Each XmlElementAttribute pairs one element name with the bool type. The serializer
        /// writes Item under the name whose enum member matches ItemElementName. For example, with
        /// ItemElementName set to the ДляПредложений member and Item true, it writes a
        /// ДляПредложений element containing true.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ДляТоваров", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("ДляПредложений", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("ДляДокументов", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public bool Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// Must be set together with Item. On reading, it records which of the three element names
        /// was found.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the allowed values: plain strings in Значение and id/text pairs in Справочник. Both
    /// lists start empty, not null. Neither has XmlArray attributes, so each is written as a
    /// wrapper element named after the property, with items under the serializer's default item
    /// names.
    /// </summary>
    public class СвойствоВариантыЗначений {
        
        private System.Collections.Generic.List<string> значениеField;
        
        private System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник> справочникField;

        public СвойствоВариантыЗначений() {
            this.справочникField = new System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник>();
            this.значениеField = new System.Collections.Generic.List<string>();
        }
        
        public System.Collections.Generic.List<string> Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
        
        public System.Collections.Generic.List<СвойствоВариантыЗначенийСправочник> Справочник {
            get {
                return this.справочникField;
            }
            set {
                this.справочникField = value;
            }
        }
    }
    
    /// <summary>
    /// One entry of a reference-style value list: ИдЗначения identifies the value and Значение
    /// holds its text. Both are plain strings with no checks.
    /// </summary>
    public class СвойствоВариантыЗначенийСправочник {
        
        private string идЗначенияField;
        
        private string значениеField;
        
        public string ИдЗначения {
            get {
                return this.идЗначенияField;
            }
            set {
                this.идЗначенияField = value;
            }
        }
        
        public string Значение {
            get {
                return this.значениеField;
            }
            set {
                this.значениеField = value;
            }
        }
    }
}
